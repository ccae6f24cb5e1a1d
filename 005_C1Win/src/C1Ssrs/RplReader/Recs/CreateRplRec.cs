namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Creates a new RDL Style record
    /// </summary>
    /// <returns>A new RplRec</returns>
    public delegate RplRec CreateRplRec();
}

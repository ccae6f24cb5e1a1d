namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Calendar Type
    /// </summary>
    public enum CalendarType : byte
    {
        /// <summary>
        /// Gregorian calendar
        /// </summary>
        Gregorian = 0,
        /// <summary>
        /// Arabic Gregorian calendar.
        /// </summary>
        GregorianArabic,
        /// <summary>
        /// Gregorian calendar. The calendar uses the French spelling convention for month and day names written in Latin script.
        /// </summary>
        GregorianMiddleEastFrench,
        /// <summary>
        /// Gregorian calendar. The calendar uses the English spelling convention for month and day names written in Latin script. The calendar applies to the Middle Eastern English culture.
        /// </summary>
        GregorianTransliteratedEnglish,
        /// <summary>
        /// Gregorian calendar. The calendar uses the French spelling convention for month and day names written in Latin script.
        /// </summary>
        GregorianTransliteratedFrench,
        /// <summary>
        /// Gregorian calendar. The calendar uses the English spelling convention for month and day names. The calendar applies to the United States English culture.
        /// </summary>
        GregorianUSEnglish,
        /// <summary>
        /// Hebrew calendar.
        /// </summary>
        Hebrew,
        /// <summary>
        /// Hijri (Arabic lunar) calendar
        /// </summary>
        Hijri,
        /// <summary>
        /// Japanese calendar
        /// </summary>
        Japanese,
        /// <summary>
        /// Korean calendar
        /// </summary>
        Korean,
        /// <summary>
        /// Julian calendar
        /// </summary>
        Julian,
        /// <summary>
        /// Taiwan calendar
        /// </summary>
        Taiwan,
        /// <summary>
        /// Thai Buddhist calendar
        /// </summary>
        ThaiBuddist
    }
}

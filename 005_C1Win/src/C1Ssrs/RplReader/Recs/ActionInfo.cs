using System.Collections.Generic;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// The actions of an image, text box or text run: an ActionInfoContent (0x02, a count, then that
    /// many Action records) and a 0xFF delimiter.
    /// </summary>
    public class ActionInfo : RplRec
    {
        public const byte c_ActionInfoContent = 2;
        public const byte c_Action = 3;

        public List<Action> Actions = new List<Action>();

        protected override void Read(RplReader rr)
        {
            byte recType = rr.ReadByte();
            if (recType != c_ActionInfoContent)
                throw RplReader.CreateUnexpectedRecordException(recType, c_ActionInfoContent);
            int count = rr.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                recType = rr.ReadByte();
                if (recType != c_Action)
                    throw RplReader.CreateUnexpectedRecordException(recType, c_Action);
                Action action = new Action();
                action.RecType = recType;
                action.ReadRec(rr);
                Actions.Add(action);
            }
            if (rr.ReadByte() != 255)
                throw new RplParsingException();
        }

        public override string ToString()
        {
            return string.Format("Count = [{0}]", Actions.Count);
        }
    }

    /// <summary>
    /// One action: string properties (label, hyperlink, bookmark link, drillthrough id and url), each
    /// a type byte and a string, until 0xFF.
    /// </summary>
    public class Action : RplRec
    {
        public const byte c_Label = 4;

        public Dictionary<byte, string> Values = new Dictionary<byte, string>();

        protected override void Read(RplReader rr)
        {
            byte recType;
            while ((recType = rr.ReadByte()) != 255)
                Values[recType] = rr.ReadString();
        }
    }
}

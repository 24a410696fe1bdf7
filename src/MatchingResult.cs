namespace QuoteSys
{
    /// <summary>
    /// A row id with the text found for it. ToString gives the text, so list boxes and combo
    /// boxes show it.
    /// </summary>
    public class MatchingResult
    {
        public int mID;
        public string mName;

        public MatchingResult(int id, string name)
        {
            mID = id;
            mName = name;
        }

        public override string ToString()
        {
            return mName;
        }
    }
}

/*
 * Pairs a numeric ID with a display name and a property name. ToString returns the display name,
 * so any control that shows items through ToString displays it.
 */
namespace QuoteSys
{
    public class ReportField
    {
        public int ID;
        public string FriendlyName;
        public string PropertyName;

        public ReportField(int id, string friendly, string column)
        {
            this.ID = id;
            this.FriendlyName = friendly;
            this.PropertyName = column;
        }

        public override string ToString()
        {
            return this.FriendlyName;
        }
    }
}

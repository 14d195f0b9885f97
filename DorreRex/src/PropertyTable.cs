/*
 * Stores PropertyBag values in a Hashtable keyed by property name; the indexer and the get/set
 * overrides share that one table, so a value written either way is read back either way.
 */
using System.Collections;

namespace DorreRex
{
    public class PropertyTable : PropertyBag
    {
        // テーブルをホストするためのハッシュテーブルを作成。 
        private readonly Hashtable propValues;

        public PropertyTable()
        {
            propValues = new Hashtable();
        }

        public object this[string key]
        {
            get
            {
                return propValues[key];
            }
            set
            {
                propValues[key] = value;
            }
        }

        protected override void OnGetValue(PropertySpecEventArgs e)
        {
            // A name that was never set gives null.
            e.Value = propValues[e.Property.Name];
            base.OnGetValue(e);

        }

        protected override void OnSetValue(PropertySpecEventArgs e)
        {
            propValues[e.Property.Name] = e.Value;
            base.OnSetValue(e);
        }
    }
}

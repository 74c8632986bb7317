// Stand-in for the native player's media object and media collection.
namespace MPSLib.Stubs
{
    using System.Collections.Generic;

    public class MediaStandIn : IMedia
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object get_attribute(int attIndex)
        {
            return this.values[this.names[attIndex]];
        }

        public object get_namedAttribute(string name)
        {
            return this.values[name];
        }

        public void set_namedAttribute(string name, object pAttVal)
        {
            if (!this.values.ContainsKey(name))
            {
                this.names.Add(name);
            }
            this.values[name] = pAttVal;
        }
    }

    public class MediaCollectionStandIn : mediaCollection
    {
        public readonly List<Media> Items = new List<Media>();
    }
}

/*
 * Settable IMetadata with a multi-line text form.
 */
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    public class Metadata : IMetadata
    {
        public string Label { get; set; }

        public string Description { get; set; }

        public List<List<string>> Keywords { get; set; }

        /// <summary>
        /// Each keyword ends with ':' and each group with a newline. For example, Label A,
        /// Description B and groups [x,y],[z] give the lines "Label: A", "Description: B", "x:y:"
        /// and "z:". Null Keywords adds nothing after the first two lines.
        /// </summary>
        public override string ToString()
        {
            var str = $"Label: {Label}\nDescription: {Description}\n";
            if (Keywords != null)
            {
                foreach (var kws in Keywords)
                {
                    foreach (var kw in kws)
                    {
                        str += $"{kw}:";
                    }
                    str += "\n";
                }
            }
            return str;
        }
    }
}

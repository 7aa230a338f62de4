/*
 * A plain holder for a tag's name, format and value strings. The empty constructor leaves all
 * three null.
 */
namespace BrataLio
{
    public class TagFormat
    {
        public string Name { get; set; }

        public string Format { get; set; }

        public string Value { get; set; }

        public TagFormat()
        {
        }

        public TagFormat(string mName, string mFormat, string mValue)
        {
            Name = mName;
            Format = mFormat;
            Value = mValue;
        }
    }
}

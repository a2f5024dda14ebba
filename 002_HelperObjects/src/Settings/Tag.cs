namespace TALNENIX.Management
{
    public class Tag
    {
        public Tag()
        {
        }

        public Tag(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}

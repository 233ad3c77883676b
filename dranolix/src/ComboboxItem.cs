/*
 * Pairs shown text with a hidden value; ToString returns Text alone.
 */
namespace dranolix
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

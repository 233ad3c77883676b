/*
 * Pairs a text with a System.Drawing.Color in two public fields, not properties.
 */
using System.Drawing;

namespace dranolix
{
    public class ColoredItem
    {
        public string Text;
        public Color Color;
    }
}

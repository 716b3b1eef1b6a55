using System.Windows.Forms;

namespace SeedSearch
{
    // A NumericUpDown read and written as a whole number.
    public class IntegerUpDown : NumericUpDown
    {
        public int ScrollIncrement
        {
            get => (int)Increment;
            set => Increment = value;
        }

        public int ValueAsInt
        {
            get => (int)Value;
            set => Value = value;
        }
    }
}

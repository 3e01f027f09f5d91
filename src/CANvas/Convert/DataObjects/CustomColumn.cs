/*
 * Column definitions that check an input string: the base rejects every input, the double variant
 * accepts numbers within its bounds, and the enum variant accepts only listed entries.
 */
using System.Collections.Generic;

namespace CANvas.Convert.DataObjects
{
    public class CustomColumnBase
    {
        public string Name { get; set; }

        //this is for the given value(s) in the project file
        public string Value { get; set; }

        public virtual bool HasValidValue(string input) { return false; }
    }
    public class CustomColumnDouble : CustomColumnBase
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; }

        public override bool HasValidValue(string input)
        {
            double value;

            // Unparsable text fails and both bounds are exclusive: with Minimum 0 and Maximum 10,
            // "5" passes while "0" and "10" fail.
            return double.TryParse(input, out value) &&
                   (value > Minimum && value < Maximum);
        }
    }

    public class CustomColumnEnum : CustomColumnBase
    {
        public List<string> ValueList { get; set; }

        public override bool HasValidValue(string input)
        {
            // Exact, case-sensitive string match.
            return ValueList.Contains(input);
        }

        public CustomColumnEnum()
        {
            ValueList = new List<string>();
        }
    }
}

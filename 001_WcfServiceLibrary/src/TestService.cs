/*
 * Three test operations in one sentence: GetData formats the number into a sentence,
 * GetDataUsingDataContract rejects null and appends "Suffix" to StringValue only when BoolValue is
 * true, and Add returns a + b, which wraps on overflow in the default unchecked context.
 */
using System;

namespace WcfServiceLibrary
{
    public class TestService : ITestService
    {
        public String GetData(Int32 value)
        {
            return String.Format("You entered: {0}", value);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite == null)
            {
                throw new ArgumentNullException("composite");
            }
            if (composite.BoolValue)
            {
                composite.StringValue += "Suffix";
            }
            return composite;
        }

        public Int32 Add(Int32 a, Int32 b)
        {
            return a + b;
        }
    }
}

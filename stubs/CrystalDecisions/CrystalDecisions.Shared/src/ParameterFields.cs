// Stand-in for Crystal Reports' CrystalDecisions.Shared (parameter fields and the paper size
// enum), only the members the reports call. There are no .rpt files to declare parameters, so a
// field is made on first use by name instead of failing as the real engine does.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    /// <summary>Windows paper numbering (DMPAPER); the reports cast a RawKind setting to it.</summary>
    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperLetter = 1,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA5 = 11,
        PaperB5 = 13
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
    }

    public class ParameterField
    {
        private ParameterValues currentValues = new ParameterValues();

        public string Name { get; set; }

        public ParameterValues CurrentValues
        {
            get { return currentValues; }
            set { currentValues = value ?? new ParameterValues(); }
        }
    }

    /// <summary>The report's parameters, in the order they were first named.</summary>
    public class ParameterFields : List<ParameterField>
    {
        public ParameterField this[string name]
        {
            get
            {
                ParameterField field = Find(f => f.Name == name);
                if (field == null)
                {
                    field = new ParameterField { Name = name };
                    Add(field);
                }
                return field;
            }
        }
    }
}

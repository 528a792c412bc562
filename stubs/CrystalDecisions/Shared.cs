// Stand-in for the Crystal Reports runtime: the parameter types the program uses.
namespace CrystalDecisions.Shared
{
    public class ParameterRangeValue
    {
        public object StartValue { get; set; }
        public object EndValue { get; set; }
    }

    public class ParameterField
    {
    }
}

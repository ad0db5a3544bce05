namespace Infragistics.Reports
{
    using System.Collections.Generic.Reactive;
    using Infragistics;
    using Infragistics.Models.Data;
    using Infragistics.Models.Data.Bindings;
    using Infragistics.Models.Data.Serialization;
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// The type of the report expression.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    public enum ReportExpressionType 
    {
        Expression = 0,
        
        Linq = 1
    }
    
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class ReportExpressionTypeDataType
    {
        public static readonly DataEnumType Instance;
        
        static ReportExpressionTypeDataType()
        {
            Instance = new DataEnumType("Infragistics.Reports", "ReportExpressionType", typeof(ReportExpressionType), (t) => ReportExpressionType.Expression, false);
            Instance.Values.Capacity = 2;
            Instance.Values.Add(new DataEnumValue("Expression", 0));
            Instance.Values.Add(new DataEnumValue("Linq", 1));
        }
    }
}

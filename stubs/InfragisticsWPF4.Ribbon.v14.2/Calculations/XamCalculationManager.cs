// Stand-in for the Infragistics calculation manager: evaluates the client's arithmetic formulas
// (+ - * / ^ and brackets) with ClosedXML's Excel formula engine.
using System;
using ClosedXML.Excel;
using Infragistics.Calculations.Engine;

namespace Infragistics.Calculations
{
    public class XamCalculationManager
    {
        /// <summary>Evaluates the formula; a formula that cannot be parsed or evaluated gives an error value.</summary>
        public CalculationValue CalculateFormula(string formula)
        {
            XLCellValue result;
            try
            {
                result = XLWorkbook.EvaluateExpr(formula);
            }
            catch (Exception ex)
            {
                return new CalculationValue(new CalculationErrorValue(ex.Message));
            }
            if (result.IsError) return new CalculationValue(new CalculationErrorValue(result.ToString()));
            if (result.IsNumber) return new CalculationValue(result.GetNumber());
            if (result.IsBoolean) return new CalculationValue(result.GetBoolean());
            if (result.IsText) return new CalculationValue(result.GetText());
            return new CalculationValue(null);
        }
    }
}

namespace Infragistics.Calculations.Engine
{
    internal class CalculationErrorValue
    {
        public CalculationErrorValue(string message) { Message = message; }
        public string Message { get; }
        public override string ToString() => Message;
    }

    public class CalculationValue
    {
        public CalculationValue(object value) { Value = value; }

        public object Value { get; }
        public bool IsError => Value is CalculationErrorValue;

        public decimal ToDecimal() => Convert.ToDecimal(Value, System.Globalization.CultureInfo.InvariantCulture);

        public override string ToString() => Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
    }
}

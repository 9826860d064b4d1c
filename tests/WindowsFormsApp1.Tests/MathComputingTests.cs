/*
 * These tests cover the formula evaluator: a formula is parsed into parallel value and action
 * arrays, and CalculationArrInParentheses then reduces them, returning a float.
 */
using Math_Cmputing;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class MathComputingTests
    {
        private static float Evaluate(string formula, params byte[] bytes)
        {
            MathComputing math = new MathComputing();
            float[] values = new float[1000];
            int[] actions = new int[1000];
            // bN tokens take the Nth received byte. A count of 0 marks an empty or unparseable
            // formula.
            int count = math.ReadStringToArray_ReplaceFromArrData(formula, bytes, values, actions);
            Assert.NotEqual(0, count);
            return math.CalculationArrInParentheses(count, values, actions);
        }

        /// <summary>
        /// 2+3*4-6/2 = 2+12-3 = 11 shows that * and / come before + and -. 8-2-1 = 5 shows
        /// left-to-right order. With bytes 1,2, (b0+b1)-1 = 2.
        /// </summary>
        [Theory]
        [InlineData("2+3*4-6/2;", 11)]
        [InlineData("8-2-1;", 5)]
        [InlineData("((1+2)*3);", 9)]
        [InlineData("(b0+b1)-1;", 2)]
        [InlineData("-5;", -5)]
        [InlineData("b0*256+b1;", 258)]
        public void EvaluatesByTheRules(string formula, float expected)
        {
            Assert.Equal(expected, Evaluate(formula, 1, 2));
        }

        [Theory]
        [InlineData("")]
        [InlineData("x+1;")]
        [InlineData("b2;")]
        public void EmptyOrIncorrectFormulaCountsNothing(string formula)
        {
            Assert.Equal(0, new MathComputing().ReadStringToArray_ReplaceFromArrData(formula, new byte[2], new float[1000], new int[1000]));
        }

        [Theory]
        [InlineData("(2+3)*4;", 20)]
        [InlineData("(2+3)-4;", 1)]
        public void PlainFormulaWithoutBytesEvaluates(string formula, float expected)
        {
            MathComputing math = new MathComputing();
            float[] values = new float[1000];
            int[] actions = new int[1000];
            // ReadStringToArray parses a formula without the byte array.
            int count = math.ReadStringToArray(formula, values, actions);
            Assert.Equal(expected, math.CalculationArrInParentheses(count, values, actions));
        }
    }
}

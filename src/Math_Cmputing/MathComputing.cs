/*
 * Evaluates arithmetic formulas written as text with + - * / and parentheses. A reader method
 * turns the text into two parallel arrays, where entry k holds a number and the operator that
 * follows it; the second reader also replaces bN tokens with bytes from a buffer.
 * CalculationArrInParentheses reduces each innermost bracketed group with CalculationArrToFloat,
 * writes the group's value over the entry after ')', shifts the arrays left, and then evaluates
 * the flat rest. Every method changes the caller's arrays in place, and shifts read one slot past
 * the last entry, so arrays need a spare slot.
 */
using System;

namespace Math_Cmputing
{

    class MathComputing
    {
        /// <summary>
        /// Перевод строки в арифметическом формате в два массива, значений (float) и действий (int).
        /// В строке text сиволы не должны быть в верхнем регистре. Если вверхнем регистре то могут
        /// появиться проблемы со считыванием.
        /// </summary>
        public int ReadStringToArray(string text, float[] arr_values, int[] arr_action)
        {
            // Non-operator characters collect here until an operator ends the token, so a number
            // with no operator after it is never stored and formulas end with ';'.
            string nuber = "";
            int count = 0;

            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '+' || text[i] == '-' || text[i] == '*' || text[i] == '/' || text[i] == '(' || text[i] == ')' || text[i] == ';')
                {

                    // An operator with no number before it still takes an entry, with value 0 as a
                    // placeholder, so "(1+2)-3;" reads as (0,'('),(1,'+'),(2,')'),(0,'-'),(3,';').
                    // The '(' entry is dropped later, and the entry after ')' receives the group's
                    // value.
                    if (nuber == "")
                    {
                        switch (text[i])
                        {
                            // A '-' with no number before it becomes the value -1 with '*', so
                            // "-5;" is read as -1 * 5; after ')' it is a subtraction.
                            case '-' when (i == 0) || (text[i - 1] != ')'): { arr_values[count] = -1; arr_action[count] = '*'; break; }
                            default: { arr_values[count] = 0; arr_action[count] = text[i]; break; }
                        }
                        count++;
                    }
                    else
                    {
                        arr_action[count] = text[i];
                        // float.Parse follows the current culture's decimal separator and throws
                        // on a token that is not a number. For example, "2*(3+4);" gives
                        // (2,'*'),(0,'('),(3,'+'),(4,')'),(0,';') and a count of 5.
                        arr_values[count] = float.Parse(nuber);
                        nuber = "";
                        count++;
                    }
                }
                else
                {
                    nuber += text[i];
                }
            }
            return count;
        }

        /// <summary>
        /// Перевод строки в арифметическом формате в два массива, числового(float) и цулочисленного(int).
        /// В строке text сиволы не должны быть в верхнем регистре (кроме символов операций). Если будет 
        /// верхний регистр то появятся проблемы со считыванием.
        /// Значения вида bN заменяются элементом N из массива arr_byte.
        /// </summary>
        public int ReadStringToArray_ReplaceFromArrData(string text, byte[] arr_byte, float[] arr_values, int[] arr_action)
        {
            string nuber = "";
            int count = 0;

            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '+' || text[i] == '-' || text[i] == '*' || text[i] == '/' || text[i] == '(' || text[i] == ')' || text[i] == ';')
                {

                    if (nuber == "")
                    {
                        switch (text[i])
                        {
                            case '-' when (i == 0) || (text[i - 1] != ')'): { arr_values[count] = -1; arr_action[count] = '*'; break; }
                            default: { arr_values[count] = 0; arr_action[count] = text[i]; break; }
                        }
                        count++;
                    }
                    else
                    {
                        arr_action[count] = text[i];
                        // A token starting with 'b' is a buffer reference: every 'b' is removed
                        // and the rest is the index, so with arr_byte {10, 20} the text "b0+b1;"
                        // gives (10,'+'),(20,';').
                        if (nuber[0] != 'b')
                        {
                            try
                            {
                                arr_values[count] = float.Parse(nuber);
                            }
                            catch
                            {
                                // A parse failure or an index outside arr_byte or arr_values
                                // returns 0, the same as an empty text, so callers read 0 as an
                                // invalid formula.
                                return 0;
                            }
                        }
                        else
                        {
                            try
                            {
                                arr_values[count] = arr_byte[int.Parse(nuber.Replace("b", ""))];
                            }
                            catch
                            {
                                return 0;
                            }
                        }
                        nuber = "";
                        count++;
                    }
                }
                else
                {
                    nuber += text[i];
                }
            }
            return count;
        }

        /// <summary>
        /// Посчитать значения и действия из массива arr_values и arr_action.
        /// </summary>
        public float CalculationArrInParentheses(int values_count, float[] arr_values, int[] arr_action)
        {
            int count_val = 0;
            // Collects one group's entries; a group of more than 100 entries throws.
            float[] val_in_parenteses = new float[100];
            int[] action_in_parenteses = new int[100];

            int indexStartParenteses = 0;
            bool in_parenteses = false;
            bool continue_in_parenteses = true;

            // A ')' closes only the group opened by the nearest '(' before it, so outer groups are
            // reduced on later passes; the loop ends after a pass that reduces nothing.
            while (continue_in_parenteses)
            {
                continue_in_parenteses = false;
                for (int i = 0; i < values_count; i++)
                {
                    if (arr_action[i] == ')' && in_parenteses)
                    {
                        in_parenteses = false;

                        // The ')' entry's number is the group's last operand, so it goes in with
                        // action 0, which CalculationArrToFloat ignores.
                        val_in_parenteses[count_val] = arr_values[i];
                        action_in_parenteses[count_val] = 0;
                        count_val++;

                        arr_values[i + 1] = CalculationArrToFloat(count_val, val_in_parenteses, action_in_parenteses);

                        // Shifting by count_val + 1 removes the '(' entry and the group's entries,
                        // so the entry holding the result lands at the '(' position. For example,
                        // (2,'*'),(0,'('),(3,'+'),(4,')'),(0,';') becomes (2,'*'),(7,';') with a
                        // count of 2, which evaluates to 14.
                        for (int ii = 0; ii < (values_count - i); ii++)
                        {
                            arr_values[indexStartParenteses + ii] = arr_values[indexStartParenteses + ii + count_val + 1];
                            arr_action[indexStartParenteses + ii] = arr_action[indexStartParenteses + ii + count_val + 1];
                        }
                        values_count -= (count_val + 1);
                        continue_in_parenteses = true;
                    }
                    else
                    {
                        if (in_parenteses)
                        {
                            val_in_parenteses[count_val] = arr_values[i];
                            action_in_parenteses[count_val] = arr_action[i];
                            count_val++;
                        }
                    }
                    // This is checked after the collection step, so the '(' entry itself is never
                    // collected; a later '(' restarts collection, which makes the innermost group
                    // go first.
                    if (arr_action[i] == '(')
                    {
                        in_parenteses = true;
                        indexStartParenteses = i;
                        count_val = 0;
                    }

                }
            }
            return CalculationArrToFloat(values_count, arr_values, arr_action);
        }
        
        /// <summary>
        /// Применить действия к массиву значений. В arr_act только действия. arr_val только значения.
        /// </summary>
        public float CalculationArrToFloat(int val_count, float[] arr_val, int[] arr_act)
        {
            // Two passes give * and / priority over + and -. Entry i's action combines arr_val[i]
            // with arr_val[i+1] and puts the result in i+1. The arrays then shift left from i, so
            // the result sits at i with the next operator, and i-- rechecks that slot. Actions
            // such as ';', ')' or 0 are skipped.
            for (int i = 0; i < val_count; i++)
            {
                if ((arr_act[i] == '*') || (arr_act[i] == '/'))
                {
                    if (arr_act[i] == '*')
                    {
                        arr_val[i + 1] = arr_val[i] * arr_val[i + 1];
                    }
                    else
                    {
                        // Float division by zero yields infinity or NaN instead of throwing.
                        arr_val[i + 1] = arr_val[i] / arr_val[i + 1];
                    }

                    for (int ii = i; ii < val_count; ii++)
                    {
                        arr_act[ii] = arr_act[ii + 1];

                        arr_val[ii] = arr_val[ii + 1];
                    }
                    val_count--;
                    i--;
                }
            }

            // For 2+3*4, the entries (2,'+'),(3,'*'),(4,';') become (2,'+'),(12,';') after the
            // first pass and (14,';') after this one; equal operators combine left to right, so
            // 8-2-1 gives 5.
            for (int i = 0; i < val_count; i++)
            {
                if ((arr_act[i] == '+') || (arr_act[i] == '-'))
                {
                    if (arr_act[i] == '+')
                    {
                        arr_val[i + 1] = arr_val[i] + arr_val[i + 1];
                    }
                    else
                    {
                        arr_val[i + 1] = arr_val[i] - arr_val[i + 1];
                    }

                    for (int ii = i; ii < val_count; ii++)
                    {
                        arr_act[ii] = arr_act[ii + 1];

                        arr_val[ii] = arr_val[ii + 1];
                    }
                    val_count--;
                    i--;
                }
            }
            return arr_val[0];
        }
    }
}

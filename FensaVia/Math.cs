namespace FensaVia
{
    using System;
    using FensaVia.Properties;

    /// <summary>
    /// Generic math functions that are not available in the .NET framework, namely because
    /// mixed types are not (well) handled.
    /// </summary>
    /// <remarks>
    /// We want to use well-known types themselves to describe operands and work through math
    /// operations. We don't want to implement a class overload for each numeric type, that
    /// would either result in a collection of unanticipated functions, and/or a cluster mishmash
    /// of redundant code.
    /// </remarks>
    public static class Math
    {
        #region Public Methods

        /// <summary>
        /// Add two numeric operands.
        /// </summary>
        /// <param name="operand1">First numeric operand.</param>
        /// <param name="operand2">Second numeric operand.</param>
        /// <returns>Operand1 + Operand2</returns>
        public static object Add(object operand1, object operand2)
        {
            // Both operands are checked first, so an operand that is not numeric throws an
            // ArgumentException naming it before any conversion.
            CheckParams(operand1, operand2);

            // Working in decimal keeps mixed types exact, for example 3 plus 0.5f gives 3.5 before
            // it is converted back to Int32. A double or float beyond the decimal range throws
            // OverflowException here.
            decimal op1 = Convert.ToDecimal(operand1);
            decimal op2 = Convert.ToDecimal(operand2);

            op1 += op2;

            // The result takes the type of the first operand, so Add(1, 2.7) gives the Int32 3,
            // because 3.7 is truncated toward zero.
            return ConvertResult(Convert.GetTypeCode(operand1), op1);
        }

        /// <summary>
        /// Subtract two numeric operands
        /// </summary>
        /// <param name="operand1">First numeric operand.</param>
        /// <param name="operand2">Second numeric operand.</param>
        /// <returns>Operand1 - Operand2</returns>
        public static object Subtract(object operand1, object operand2)
        {
            CheckParams(operand1, operand2);

            decimal op1 = Convert.ToDecimal(operand1);
            decimal op2 = Convert.ToDecimal(operand2);

            op1 -= op2;

            // Subtract(2u, 5) gives -3, which does not fit the UInt32 result type, so an
            // OverflowException is thrown.
            return ConvertResult(Convert.GetTypeCode(operand1), op1);
        }

        /// <summary>
        /// Multiple two numeric operands.
        /// </summary>
        /// <param name="operand1">First numeric operand.</param>
        /// <param name="operand2">Second numeric operand.</param>
        /// <returns>Operand1 * Operand2</returns>
        public static object Multiple(object operand1, object operand2)
        {
            CheckParams(operand1, operand2);

            decimal op1 = Convert.ToDecimal(operand1);
            decimal op2 = Convert.ToDecimal(operand2);

            // A product beyond the decimal range throws OverflowException before the result is
            // converted.
            op1 *= op2;

            return ConvertResult(Convert.GetTypeCode(operand1), op1);
        }

        /// <summary>
        /// Divide two numeric operands.
        /// </summary>
        /// <param name="operand1">First numeric operand.</param>
        /// <param name="operand2">Second numeric operand.</param>
        /// <returns>Operand1 / Operand2</returns>
        public static object Divide(object operand1, object operand2)
        {
            CheckParams(operand1, operand2);

            decimal op1 = Convert.ToDecimal(operand1);
            decimal op2 = Convert.ToDecimal(operand2);

            // A zero second operand throws DivideByZeroException. Divide(7, 2) gives the Int32 3,
            // because 3.5 is truncated toward zero.
            op1 /= op2;

            return ConvertResult(Convert.GetTypeCode(operand1), op1);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Ensures that the operand value type is a known numeric type.
        /// </summary>
        /// <param name="val">The operand value.</param>
        /// <returns>True if the value is any numeric type, false otherise.</returns>
        private static bool IsNumeric(object val)
        {
            // Byte, SByte, Boolean and Char are not counted as numeric. Null gives TypeCode.Empty
            // and is rejected.
            switch (Convert.GetTypeCode(val))
            {
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Converts the results of a known math operation to a certain type given the specified type code.
        /// </summary>
        /// <param name="typeCode">The type code of the original operation operand.</param>
        /// <param name="op1">The result to convert.</param>
        /// <returns>The result converted to the type given by the type code.</returns>
        private static object ConvertResult(TypeCode typeCode, decimal op1)
        {
            switch (typeCode)
            {
                case TypeCode.Decimal:
                    // Returned as it is; every other case narrows and can lose digits or overflow.
                    return op1;

                case TypeCode.Double:
                    // Converting to Double or Single can round digits that decimal holds exactly.
                    return Decimal.ToDouble(op1);

                case TypeCode.Int16:
                    // The integer conversions truncate toward zero and throw OverflowException
                    // when the value is out of range for the target type.
                    return Decimal.ToInt16(op1);

                case TypeCode.Int32:
                    return Decimal.ToInt32(op1);

                case TypeCode.Int64:
                    return Decimal.ToInt64(op1);

                case TypeCode.Single:
                    return Decimal.ToSingle(op1);

                case TypeCode.UInt16:
                    return Decimal.ToUInt16(op1);

                case TypeCode.UInt32:
                    return Decimal.ToUInt32(op1);

                case TypeCode.UInt64:
                    return Decimal.ToUInt64(op1);
                
                default:
                    // Reached only if this list and IsNumeric fall out of step, because
                    // CheckParams has already rejected any other type code.
                    throw new ArgumentException(Resources.UnknownValueType);
            }
        }

        /// <summary>
        /// Verifies that the operands passed are *both* valid numeric operands by
        /// catching things early.
        /// </summary>
        /// <param name="operand1">First numeric operand.</param>
        /// <param name="operand2">Second numeric operand.</param>
        private static void CheckParams(object operand1, object operand2)
        {
            if (!IsNumeric(operand1))
                throw new ArgumentException(Resources.NumericTypeRequired, "operand1");

            // The second operand must also be a listed type, although only the first operand
            // decides the result type.
            if (!IsNumeric(operand2))
                throw new ArgumentException(Resources.NumericTypeRequired, "operand2");
        }

        #endregion
    }
}

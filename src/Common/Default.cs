namespace CalibrationCaseMx210.Common
{
    public static class Default
    {
        /// <summary>
        /// The width of a coefficient column.
        /// </summary>
        public const double CoefWidthColumn = 80;
    }
}

namespace BarCodeEngine
{
    /// <summary>
    ///   <para>Available exceptions in the wrapper.</para>
    /// </summary>
    public enum BarCodeEngineExceptions
    {
        /// <summary>
        /// An exception that was triggered by the BarCode parameters.
        /// </summary>
        BarcodeDataException,

        /// <summary>
        ///  An exception that was triggered by a bad barcode type parameter.
        /// </summary>
        BarcodeTypeException,

        /// <summary>
        /// An exception that was triggered because of a mismatch 
        /// of the barcode type  between the barcode inside the 
        /// BarCodeEngineInformation object and BarCodeEngineParameters object.
        /// </summary>
        BarcodeTypeMatchException,

        /// <summary>
        /// An exception that was triggered by the BarCodeEngineNative.dll.
        /// </summary>
        BarCodeEngineNativeException
    }
}

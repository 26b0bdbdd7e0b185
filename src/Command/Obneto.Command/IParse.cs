namespace Nit.Pelsario.Comm.Command
{
    using System;
    using System.Runtime.InteropServices;

    #region IParse

    /// <summary>
    /// Reads a received telegram into a message
    /// </summary>
    [Guid("18AA5794-7DA7-4CB1-B451-6519F563958E")]
    public interface IParse
    {
        /// <summary>
        /// Parse a received telegram
        /// </summary>
        /// <param name="telegram">FT, FC, PD, INFO and FCS</param>
        /// <returns>True when the FCS matches</returns>
        [DispId(5)]
        Boolean Parse(Byte[] telegram);
    }

    #endregion
}

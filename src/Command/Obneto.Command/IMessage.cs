namespace Nit.Pelsario.Comm.Command
{
    using System;
    using System.Runtime.InteropServices;

    #region IMessage

    /// <summary>
    /// A telegram: FT, FC, PD, INFO and FCS
    /// </summary>
    [Guid("36146623-F783-4515-8A37-51293D7CB662")]
    public interface IMessage
    {
        /// <summary>
        /// Info field, null when the telegram has no INFO
        /// </summary>
        [DispId(1)]
        Byte[] FieldINFO { get; set; }
        /// <summary>
        /// The telegram as bytes
        /// </summary>
        /// <returns>FT, FC, PD, INFO and FCS</returns>
        [DispId(2)]
        Byte[] GetBytes();
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(3)]
        IMessage Clone();
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(4)]
        string ToString();
    }

    #endregion
}

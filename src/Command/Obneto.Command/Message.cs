namespace Nit.Pelsario.Comm.Command
{
    using System;
    using System.Runtime.InteropServices;

    #region Message

    /// <summary>
    /// Base of every telegram: FT, FC, PD, INFO and FCS
    /// </summary>
    [Guid("0464FCF9-80F0-429E-98B9-7C3D9627FF28")]
    public class Message : IMessage, IParse
    {
        /// <summary>
        /// Field type: 0x7E Ask, 0x7D Execute, 0x7F Response
        /// </summary>
        [DispId(10)]
        public Byte FieldFT;
        /// <summary>
        /// Function code
        /// </summary>
        [DispId(11)]
        public Byte[] FieldFC;
        /// <summary>
        /// Parameter data
        /// </summary>
        [DispId(12)]
        public Byte[] FieldPD;
        /// <summary>
        /// Check byte
        /// </summary>
        [DispId(13)]
        public Byte FieldFCS;
        /// <summary>
        /// Info field, null when the telegram has no INFO
        /// </summary>
        [DispId(14)]
        public virtual Byte[] FieldINFO { get; set; }
        /// <summary>
        /// The telegram as bytes
        /// </summary>
        /// <returns>FT, FC, PD, INFO and FCS</returns>
        [DispId(15)]
        public Byte[] GetBytes()
        {
            Byte[] body = GetBody();
            Byte[] telegram = new Byte[body.Length + 1];
            body.CopyTo(telegram, 0);
            telegram[body.Length] = FieldFCS;
            return telegram;
        }
        /// <summary>
        /// Parse a received telegram with the FC and PD lengths of this message
        /// </summary>
        /// <param name="telegram">FT, FC, PD, INFO and FCS</param>
        /// <returns>True when the FCS matches</returns>
        [DispId(16)]
        public Boolean Parse(Byte[] telegram)
        {
            Int32 head = 1 + FieldFC.Length + FieldPD.Length;
            if (telegram == null || telegram.Length < head + 1)
            {
                return false;
            }
            FieldFT = telegram[0];
            FieldFC = telegram[1..(1 + FieldFC.Length)];
            FieldPD = telegram[(1 + FieldFC.Length)..head];
            ((IMessage)this).FieldINFO = telegram.Length > head + 1 ? telegram[head..^1] : null;
            FieldFCS = telegram[^1];
            return FieldFCS == Sum(telegram[..^1]);
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Member-wise copy</returns>
        [DispId(17)]
        public IMessage Clone()
        {
            return (IMessage)MemberwiseClone();
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(18)]
        public new string ToString()
        {
            return "Message";
        }
        /// <summary>
        /// Set FCS to the low byte of the sum of FT, FC, PD and INFO
        /// </summary>
        protected void CalculateFCS()
        {
            FieldFCS = Sum(GetBody());
        }
        /// <summary>
        /// FT, FC, PD and INFO
        /// </summary>
        private Byte[] GetBody()
        {
            Byte[] info = FieldINFO ?? new Byte[0];
            Byte[] body = new Byte[1 + FieldFC.Length + FieldPD.Length + info.Length];
            body[0] = FieldFT;
            FieldFC.CopyTo(body, 1);
            FieldPD.CopyTo(body, 1 + FieldFC.Length);
            info.CopyTo(body, 1 + FieldFC.Length + FieldPD.Length);
            return body;
        }
        /// <summary>
        /// Low byte of the sum of the bytes
        /// </summary>
        private static Byte Sum(Byte[] bytes)
        {
            Byte sum = 0;
            foreach (Byte b in bytes)
            {
                sum += b;
            }
            return sum;
        }
    }

    #endregion
}

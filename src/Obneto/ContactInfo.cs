/*
 * Encodes and decodes a contact record in a Message's INFO bytes: four 16-bit indexes, a
 * public-number byte, a type byte, a 48-byte number, and ringtone and picture bytes, 60 bytes in
 * all. Assigning FieldINFO decodes either a 2-byte LocalIndex-only payload or the full record.
 * Init and InitAsk fill the fields and call UpdateFieldINFO, which encodes them according to FT
 * and PD and then calls CalculateFCS. The Ask, AskEx, Response and Execute subclasses only set FT,
 * FC and PD in their constructors, so those must be in place before INFO is built. 16-bit values
 * travel high byte first.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Payload offsets are: LocalIndex, GenIndex, UserIndex and NameIndex at 0 to 7, PublicNumber
    /// at 8, TypeNumber at 9, ContactNumber at 10 to 57, RingtoneIndex at 58 and PictureIndex at
    /// 59.
    /// </summary>
    [GuidAttribute("7E74593B-0971-43df-9151-F99725A8CBFD")]
    public class ContactInfo : Message, IMessage, IParse
    {
        [DispId(40)]
        public ushort LocalIndex;
        [DispId(41)]
        public ushort GenIndex;
        [DispId(42)]
        public ushort UserIndex;
        [DispId(43)]
        public ushort NameIndex;
        /// <summary>
        /// Sent at offset 9, after PublicNumber, even though it is declared before it.
        /// </summary>
        [DispId(44)]
        public byte TypeNumber;
        /// <summary>
        /// Takes exactly 48 payload bytes. Decoding always produces a new 48-byte array, while Init
        /// stores whatever array the caller passes, of any length or null.
        /// </summary>
        [DispId(45)]
        public byte[] ContactNumber;
        [DispId(46)]
        public byte RingtoneIndex;
        [DispId(47)]
        public byte PictureIndex;
        [DispId(48)]
        public byte PublicNumber;      // 公用电话号码

        [DispId(52)]
        public override byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            // Exactly 2 bytes decodes only LocalIndex and returns. 60 or more decodes the whole
            // record and ignores the extra bytes. Lengths 1 and 3 to 59 are stored but decode
            // nothing, and null or empty leaves every field as it was.
            set
            {
                base.FieldINFO = value;

                if (value != null && value.Length >= 1)
                {
                    // 
                    // 判断这个联系人是否存在
                    // 
                    if (value.Length == 2)
                    {
                        // Wire bytes 0x00, 0x05 become LocalIndex 5 on a little-endian machine.
                        // The bytes are swapped into bufferTemp because BitConverter reads in
                        // machine order.
                        byte[] bufferTemp = new byte[2];

                        bufferTemp[1] = value[0];
                        bufferTemp[0] = value[1];
                        LocalIndex = BitConverter.ToUInt16(bufferTemp, 0);

                        return;
                    }

                    if (value.Length >= 2 + 2 + 2 + 2 + 1 + 1 + 48 + 1 + 1)
                    {
                        byte[] bufferTemp = new byte[2];
                        int i;

                        bufferTemp[1] = value[0];
                        bufferTemp[0] = value[1];
                        LocalIndex = BitConverter.ToUInt16(bufferTemp, 0);

                        bufferTemp[1] = value[2];
                        bufferTemp[0] = value[3];
                        GenIndex = BitConverter.ToUInt16(bufferTemp, 0);

                        bufferTemp[1] = value[4];
                        bufferTemp[0] = value[5];
                        UserIndex = BitConverter.ToUInt16(bufferTemp, 0);

                        bufferTemp[1] = value[6];
                        bufferTemp[0] = value[7];
                        NameIndex = BitConverter.ToUInt16(bufferTemp, 0);

                        PublicNumber = value[8];

                        TypeNumber = value[9];

                        // A fresh array each time, so an array that an earlier Init or decode left
                        // in ContactNumber is not written into.
                        ContactNumber = new byte[48];
                        for (i = 10; i < 10 + 48; i++)
                        {
                            ContactNumber[i - 10] = value[i];
                        }

                        RingtoneIndex = value[58];

                        PictureIndex = value[59];
                    }
                }
            }
        }

        #region 构造

        public ContactInfo()
        {
        }

        /// <summary>
        /// Assigning FieldINFO runs the decoding setter, so the copy's typed fields come from the
        /// source's INFO, not from its fields.
        /// </summary>
        protected ContactInfo(ContactInfo ci)
        {
            FieldFT = ci.FieldFT;
            FieldFC = ci.FieldFC;
            FieldPD = ci.FieldPD;
            FieldINFO = ci.FieldINFO;
            FieldFCS = ci.FieldFCS;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化联系人报文
        /// </summary>
        [DispId(53)]
        public void Init(ushort localindex, ushort genindex, ushort userindex, ushort nameindex,
            byte publicnumber,
            byte typenumber, ref byte[] contactnumber,
            byte ringtoneindex, byte pictureindex)
        {
            // 
            // LocalIndex
            // 
            LocalIndex = localindex;

            // 
            // GenIndex
            // 
            GenIndex = genindex;

            // 
            // UserIndex
            // 
            UserIndex = userindex;

            // 
            // NameIndex
            // 
            NameIndex = nameindex;

            // 
            // PublicNumber
            // 
            PublicNumber = publicnumber;

            // 
            // TypeNumber
            // 
            TypeNumber = typenumber;

            // 
            // ContactNumber
            // 
            ContactNumber = contactnumber;

            // 
            // RingtoneIndex
            // 
            RingtoneIndex = ringtoneindex;

            // 
            // PictureIndex
            // 
            PictureIndex = pictureindex;

            // 
            // 更新INFO字段，并调整FCS字段
            // 
            UpdateFieldINFO();
        }

        /// <summary>
        /// 初始化联系人查询报文
        /// </summary>
        [DispId(54)]
        public void InitAsk()
        {
            // 
            // 更新INFO字段，并调整FCS字段
            // 
            UpdateFieldINFO();
        }
        #endregion

        #region 继承类的实现

		/// <summary>
		/// Goes through the copy constructor, so the new object decodes its fields from this
		/// object's INFO. Field changes made since INFO was last built are not carried over.
		/// </summary>
		[DispId(55)]
		public new IMessage Clone()
		{
			return new ContactInfo(this);
		}

        [DispId(56)]
        public new string ToString()
        {
            return "ContactInfo";
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// FT 126 gives a 2-byte LocalIndex when PD[0] is at least 1, and null INFO otherwise; PD
        /// must exist for that FT. Any other FT gives the 60-byte record. The new array is assigned
        /// through base so the decoding setter does not overwrite the fields with zeros before they
        /// are encoded.
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // 
            // 如果这是一个Ask消息
            // 
            if (FieldFT == 126)
            {
                if (FieldPD[0] >= 1)
                {
                    base.FieldINFO = new byte[2];

                    FieldINFO[0] = (byte)(LocalIndex >> 8);
                    FieldINFO[1] = (byte)LocalIndex;
                }
                else
                {
                    base.FieldINFO = null;   // 没有INFO
                }
            }
            else
            {
                // 
                // 更新INFO字段
                // 
                base.FieldINFO = new byte[2 + 2 + 2 + 2 + 1 + 1 + 48 + 1 + 1];

                // High byte first: LocalIndex 258 is written as 1 then 2.
                FieldINFO[0] = (byte)(LocalIndex >> 8);   // localIndex
                FieldINFO[1] = (byte)LocalIndex;
                FieldINFO[2] = (byte)(GenIndex >> 8);   // GenIndex
                FieldINFO[3] = (byte)GenIndex;
                FieldINFO[4] = (byte)(UserIndex >> 8);   // UserIndex
                FieldINFO[5] = (byte)UserIndex;
                FieldINFO[6] = (byte)(NameIndex >> 8);   // NameIndex
                FieldINFO[7] = (byte)NameIndex;
                FieldINFO[8] = PublicNumber;
                FieldINFO[9] = TypeNumber;   // Type

                // A null ContactNumber leaves offsets 10 to 57 at zero. A shorter array fills only
                // its own length: for example, 10 bytes fill offsets 10 to 19 and leave 20 to 57
                // at zero. A longer array is cut off at 48 bytes.
                if (ContactNumber != null)   // Physical/mobile line number
                {
                    for (int i = 0; i < 48 && i < ContactNumber.Length; i++)
                    {
                        FieldINFO[i + 10] = ContactNumber[i];
                    }
                }

                FieldINFO[58] = RingtoneIndex;   // RingtoneIndex
                FieldINFO[59] = PictureIndex;   // PictureIndex
            }

            // 
            // 更新FCS字段
            // 
            CalculateFCS();
        }

        #endregion
    }

    /*
     * 查询联系人
     * 这是定义常用的PhonebookFast查询消息
     */
    [GuidAttribute("DBC96E79-7AA6-46e5-8710-3E30BC5444E2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskContactInfo : ContactInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// PD[0] stays 0 and InitAsk is not called, so INFO is unset here. Calling InitAsk with
        /// PD[0] still 0 makes INFO null. Setting PD[0] to 1 or more first makes INFO the 2-byte
        /// LocalIndex.
        /// </summary>
        public AskContactInfo()
        {
            // 指定报文的种类为 查询
            FieldFT = 126;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 8;

            // 查询报文的PD（显示查询到的条目数）
            FieldPD = new byte[1];
        }

        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // MemberwiseClone copies references; only the PD bytes get a fresh array.
            AskContactInfo clone = (AskContactInfo)MemberwiseClone();
            clone.FieldPD = (byte[])FieldPD.Clone();
            return clone;
        }

        [DispId(61)]
        public new string ToString()
        {
            return "AskContactInfo";
        }

        #endregion
    }

    /*
     * 查询联系人
     * 这是定义备用的PhonebookFast查询消息
     */
    [GuidAttribute("F9D7B6C6-A651-4d31-A572-045C84BCB071"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskContactInfoEx : ContactInfo, IMessage, IParse
    {
        #region 构造
        
        /// <summary>
        /// Same FT and FC as AskContactInfo, but PD[0] is 2 and InitAsk runs at once. INFO
        /// therefore starts as the two bytes of LocalIndex, both 0 until a caller sets LocalIndex
        /// and calls InitAsk again.
        /// </summary>
        public AskContactInfoEx()
        {
            // 指定报文的种类为 查询
            FieldFT = 126;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 8;

            // 查询报文的PD（显示查询到的条目数）
            FieldPD = new byte[1];
            FieldPD[0] = 2;

            ////////////
            // 更新报文校验和
            InitAsk();
            ////////////            
        }

        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // Only the PD bytes are copied into a new array; everything else is the shallow copy
            // from MemberwiseClone.
            AskContactInfoEx clone = (AskContactInfoEx)MemberwiseClone();
            clone.FieldPD = (byte[])FieldPD.Clone();
            return clone;
        }

        [DispId(61)]
        public new string ToString()
        {
            return "AskContactInfoEx";
        }

        #endregion
    }


    /*
     * 应答联系人
     */
    [GuidAttribute("E5B8B138-E2AD-4c3f-A45B-5FF67AD5EB73"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseContactInfo : ContactInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// PD ends with 60, the record length that UpdateFieldINFO writes for any FT other than
        /// 126. INFO stays unset until Init runs or FieldINFO is assigned.
        /// </summary>
        public ResponseContactInfo()
        {
            // 指定报文的种类为 应答
            FieldFT = 127;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 8;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 2 + 2 + 2 + 2 + 1 + 1 + 48 + 1 + 1;     // Data_Size
        }
        /// <summary>
        /// contactnumber is passed by ref to Init, which stores that same array without copying it.
        /// Later changes the caller makes to the array show up in ContactNumber, but not in INFO
        /// until INFO is rebuilt.
        /// </summary>
        public ResponseContactInfo(ushort localindex, ushort genindex, ushort userindex, ushort nameindex, 
            byte publicnumber, byte typenumber, byte[] contactnumber, byte ringtoneindex, byte pictureindex)
        {
            // 指定报文的种类为 应答
            FieldFT = 127;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 8;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 2 + 2 + 2 + 2 + 1 + 1 + 48 + 1 + 1;     // Data_Size

            ////////////
            // 更新报文内容
            Init(localindex, genindex, userindex, nameindex, 
                publicnumber, typenumber, ref contactnumber, ringtoneindex, pictureindex);
            ////////////
        }

        private ResponseContactInfo(ContactInfo ci)
            : base(ci)
        {
        }

        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // Passes this.ContactNumber, so the clone's ContactNumber is the same array object as
            // the source's, while INFO is freshly encoded from the fields.
            return new ResponseContactInfo(this.LocalIndex, this.GenIndex, this.UserIndex, this.NameIndex, 
                this.PublicNumber, this.TypeNumber, this.ContactNumber, this.RingtoneIndex, this.PictureIndex);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ResponseContactInfo";
        }

        #endregion
    }


    /*
     * 执行联系人
     */
    [GuidAttribute("EAD10E86-E120-4943-9C14-5BC492B9D10A"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteContactInfo : ContactInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// Identical to the response except that FT is 125.
        /// </summary>
        public ExecuteContactInfo()
        {
            // 指定报文的种类为 发送
            FieldFT = 125;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 8;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 2 + 2 + 2 + 2 + 1 + 1 + 48 + 1 + 1;     // Data_Size
        }
        public ExecuteContactInfo(ushort localindex, ushort genindex, ushort userindex, ushort nameindex, 
            byte publicnumber, byte typenumber, byte[] contactnumber, byte ringtoneindex, byte pictureindex)
        {
            // 指定报文的种类为 发送
            FieldFT = 125;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 8;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 2 + 2 + 2 + 2 + 1 + 1 + 48 + 1 + 1;     // Data_Size

            ////////////
            // 更新报文内容
            Init(localindex, genindex, userindex, nameindex, 
                publicnumber, typenumber, ref contactnumber, ringtoneindex, pictureindex);
            ////////////
        }

        private ExecuteContactInfo(ContactInfo ci)
            : base(ci)
        {
        }

        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // Like the response's Clone: a new INFO, but the ContactNumber array is shared with
            // the source.
            return new ExecuteContactInfo(this.LocalIndex, this.GenIndex, this.UserIndex, this.NameIndex, 
                this.PublicNumber, this.TypeNumber, this.ContactNumber, this.RingtoneIndex, this.PictureIndex);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteContactInfo";
        }

        #endregion
    }
}

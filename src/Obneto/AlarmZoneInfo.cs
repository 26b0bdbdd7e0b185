/*
 * Encodes and decodes an alarm-zone payload in a Message's INFO bytes: a zone byte, a 16-bit
 * AI_Address, a technical-type byte, an Active_Present byte and a 16-bit Text, 7 bytes in all.
 * Assigning FieldINFO decodes the bytes into the typed fields. Init and InitAsk go the other way:
 * they fill the fields, then UpdateFieldINFO rebuilds INFO from them and calls CalculateFCS.
 * UpdateFieldINFO reads FT and PD, so the Ask, Response and Execute constructors set those before
 * Init or InitAsk runs. The three subclasses differ only in FT and PD, and 16-bit values travel
 * high byte first.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Holds the decoded fields and does all encoding and decoding of INFO for the three alarm-zone
    /// messages. The subclasses add no layout of their own.
    /// </summary>
    [GuidAttribute("AA346D9A-DD23-4d8b-924B-89C9BDE1B94E")]
    public class AlarmZoneInfo : Message, IMessage, IParse
    {
        /// <summary>
        /// Sent at INFO offset 0. It is the only field an Ask message sends, and the only one
        /// decoded when INFO holds 1 to 6 bytes.
        /// </summary>
        [DispId(39)]
        public byte Id_Zone_Aux;
        /// <summary>
        /// INFO offsets 1 and 2, high byte first.
        /// </summary>
        [DispId(40)]
        public ushort AI_Address;
        /// <summary>
        /// INFO offset 3 as one byte. The cast accepts any byte, including values that have no
        /// named enum member.
        /// </summary>
        [DispId(41)]
        public TechnicalTypeEnum TechnicalType;
        [DispId(42)]
        public byte Active_Present;
        /// <summary>
        /// INFO offsets 5 and 6, high byte first.
        /// </summary>
        [DispId(43)]
        public ushort Text;

        [DispId(49)]
        public override byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            // Stores the raw bytes first, then decodes them. Null or empty INFO is stored but
            // leaves every typed field unchanged. A length of 1 to 6 updates only Id_Zone_Aux, so
            // the other fields keep their earlier values. Bytes beyond the seventh are ignored.
            set
            {
                base.FieldINFO = value; 

                if (value != null && value.Length >= 1)
                {
                    Id_Zone_Aux = value[0];

                    if (value.Length >= (1 + 2 + 1 + 1 + 2))
                    {
                        // The two wire bytes are swapped into bufferTemp because BitConverter
                        // reads in the machine's byte order. On a little-endian machine, wire
                        // bytes 0x01, 0x2C give 0x012C = 300.
                        byte[] bufferTemp = new byte[2];

                        bufferTemp[1] = value[1];
                        bufferTemp[0] = value[2];
                        AI_Address = BitConverter.ToUInt16(bufferTemp, 0);

                        TechnicalType = (TechnicalTypeEnum)value[3];

                        Active_Present = value[4];

                        bufferTemp[1] = value[5];
                        bufferTemp[0] = value[6];
                        Text = BitConverter.ToUInt16(bufferTemp, 0);
                    }
                }
            }
        }

        #region 构造

        public AlarmZoneInfo()
        {
        }

        /// <summary>
        /// Assigning FieldINFO runs the overriding setter, so the copy's typed fields are decoded
        /// from the source's INFO rather than copied one by one.
        /// </summary>
        protected AlarmZoneInfo(AlarmZoneInfo az)
        {
            FieldFT = az.FieldFT;
            FieldFC = az.FieldFC;
            FieldPD = az.FieldPD;
            FieldINFO = az.FieldINFO;
            FieldFCS = az.FieldFCS;
        }

        #endregion

        #region 方法

        /// <summary>
        /// The fields must be assigned before UpdateFieldINFO runs, because it encodes from them.
        /// The shape it produces also depends on FT and PD already being set.
        /// </summary>
        [DispId(50)]
        public void Init(byte id_zone_aux, ushort ai_address, TechnicalTypeEnum technical_type, byte active_present, ushort text)
        {
            // 
            // Id_Zone_Aux
            // 
            Id_Zone_Aux = id_zone_aux;

            // 
            // AI_Address
            // 
            AI_Address = ai_address;

            // 
            // TechnicalType
            // 
            TechnicalType = technical_type;

            // 
            // Active_Present
            // 
            Active_Present = active_present;

            // 
            // Text
            // 
            Text = text;

            // 
            // 更新INFO字段，并调整FCS字段
            // 
            UpdateFieldINFO();
        }

        /// <summary>
        /// Re-encodes INFO from the current field values. After changing Id_Zone_Aux on an Ask
        /// message, call this again, or INFO and FCS keep the old byte.
        /// </summary>
        [DispId(51)]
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
        /// Declared with new, so it hides the inherited member instead of overriding it. Which
        /// Clone runs depends on the reference's static type. The copy decodes its fields from
        /// INFO, so field changes made since INFO was last built are not carried over.
        /// </summary>
        [DispId(53)]
        public new IMessage Clone()
        {
            return new AlarmZoneInfo(this);
        }

        [DispId(54)]
        public new string ToString()
        {
            return "AlarmZoneInfo";
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// With FT 126, INFO is one byte when PD[0] is at least 1 and null otherwise. PD must
        /// therefore exist and be non-empty for that FT. Any other FT produces the full 7-byte
        /// layout.
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (FieldFT == 126)
            {
                if (FieldPD[0] >= 1)
                {
                    // Assigning through base bypasses the decoding setter. Going through FieldINFO
                    // would decode the new all-zero array into the fields and overwrite them
                    // before they are written out.
                    base.FieldINFO = new byte[1];

                    FieldINFO[0] = Id_Zone_Aux;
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
                base.FieldINFO = new byte[1 + 2 + 1 + 1 + 2];

                FieldINFO[0] = Id_Zone_Aux;   // Id_Zone_Aux
                // High byte first: AI_Address 300 becomes 1 at offset 1 and 44 at offset 2, which
                // the setter decodes back to 300.
                FieldINFO[1] = (byte)(AI_Address >> 8);
                FieldINFO[2] = (byte)(AI_Address); // AI_Address
                FieldINFO[3] = (byte)TechnicalType;    // TechnicalType
                FieldINFO[4] = Active_Present;    // Active_Present
                FieldINFO[5] = (byte)(Text >> 8);
                FieldINFO[6] = (byte)(Text);
            }

            // 
            // 更新FCS字段
            // 
            CalculateFCS();
        }

        #endregion
    }

    /*
     * 查询报警区
     */
    [GuidAttribute("72C9EA25-83F6-4d3c-96B3-3BE60FBFF6E9"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskAlarmZoneInfo : AlarmZoneInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// PD[0] is 1, so InitAsk builds a one-byte INFO holding Id_Zone_Aux, which is still 0 at
        /// this point.
        /// </summary>
        public AskAlarmZoneInfo()
        {
            // 指定报文的种类为 查询
            FieldFT = 126;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 0;

            // 查询报文的PD（显示查询到的条目数）
            FieldPD = new byte[1];
            FieldPD[0] = 1;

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
            // MemberwiseClone copies references, not array contents. Only the PD bytes get a fresh
            // array here.
            AskAlarmZoneInfo clone = (AskAlarmZoneInfo)MemberwiseClone();
            clone.FieldPD = (byte[])FieldPD.Clone();
            return clone;
        }

        [DispId(61)]
        public new string ToString()
        {
            return "AskAlarmZoneInfo";
        }

        #endregion
    }


    /*
     * 应答报警区
     */
    [GuidAttribute("029668B8-1C28-481f-9CD5-DBCBFCC0677A"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseAlarmZoneInfo : AlarmZoneInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// The last PD byte, 7, equals the INFO length that UpdateFieldINFO writes for this FT. The
        /// two must be kept equal if the layout changes. INFO stays unset until Init runs or
        /// FieldINFO is assigned.
        /// </summary>
        public ResponseAlarmZoneInfo()
        {
            // 指定报文的种类为 应答
            FieldFT = 127;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 0;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 1 + 2 + 1 + 1 + 2;     // Data_Size
        }
        /// <summary>
        /// FT and PD are set before Init because UpdateFieldINFO picks the 7-byte layout by reading
        /// FT.
        /// </summary>
        public ResponseAlarmZoneInfo(byte id_zone_aux, ushort ai_address, TechnicalTypeEnum technical_type, byte active_present, ushort text)
        {
            // 指定报文的种类为 应答
            FieldFT = 127;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 0;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 1 + 2 + 1 + 1 + 2;     // Data_Size

            ////////////
            // 更新报文内容
            Init(id_zone_aux, ai_address, technical_type, active_present, text);
            ////////////
        }

        private ResponseAlarmZoneInfo(AlarmZoneInfo az)
            : base(az)
        {
        }

        #endregion

        #region 继承类的实现

        /// <summary>
        /// Rebuilds the message through the five-field constructor. INFO is re-encoded from the
        /// typed fields, and PD returns to the constructor's values instead of being copied.
        /// </summary>
        [DispId(60)]
        public new IMessage Clone()
        {
            return new ResponseAlarmZoneInfo(this.Id_Zone_Aux, this.AI_Address, this.TechnicalType, this.Active_Present, this.Text);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ResponseAlarmZoneInfo";
        }

        #endregion
    }

    /*
     * 执行报警区
     */
    [GuidAttribute("7C99D80C-AEE3-493e-9818-11FC9170C432"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteAlarmZoneInfo : AlarmZoneInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// Same PD as the response; only FT differs, 125 here and 127 there.
        /// </summary>
        public ExecuteAlarmZoneInfo()
        {
            // 指定报文的种类为 发送
            FieldFT = 125;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 0;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 1 + 2 + 1 + 1 + 2;     // Data_Size
        }
        public ExecuteAlarmZoneInfo(byte id_zone_aux, ushort ai_address, TechnicalTypeEnum technical_type, byte active_present, ushort text)
        {
            // 指定报文的种类为 发送
            FieldFT = 125;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 0;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 1 + 2 + 1 + 1 + 2;     // Data_Size

            ////////////
            // 更新报文内容
            Init(id_zone_aux, ai_address, technical_type, active_present, text);
            ////////////
        }

        private ExecuteAlarmZoneInfo(AlarmZoneInfo az)
            : base(az)
        {
        }

        #endregion

        #region 继承类的实现

        /// <summary>
        /// Like the response's Clone: INFO is re-encoded from the fields, and PD comes from the
        /// constructor.
        /// </summary>
        [DispId(60)]
        public new IMessage Clone()
        {
            return new ExecuteAlarmZoneInfo(this.Id_Zone_Aux, this.AI_Address, this.TechnicalType, this.Active_Present, this.Text);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteAlarmZoneInfo";
        }

        #endregion
    }
}

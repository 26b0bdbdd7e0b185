/*
 * Encodes and decodes a six-byte probe record in a Message's INFO: zone id, probe address,
 * control-unit address, device type and a 16-bit Text sent high byte first. Assigning FieldINFO
 * decodes the bytes. Init and InitAsk fill the fields and call UpdateFieldINFO, which picks a
 * one-byte or null INFO for FT 126 and the full six bytes otherwise, then calls CalculateFCS. The
 * Ask, Response and Execute subclasses set FT, FC and PD before INFO is built, and the Ask
 * constructor builds INFO immediately.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    [GuidAttribute("AD2464EB-CDF4-415d-A84F-034F49698513")]
    public class ThermoInfo : Message, IMessage, IParse
    {
        /// <summary>
        /// Offset 0, and the only byte an Ask message sends.
        /// </summary>
        [DispId(40)]
        public byte Id_zone;
        /// <summary>
        /// Probe_address and Control_Unit_address are single bytes at offsets 1 and 2.
        /// </summary>
        [DispId(41)]
        public byte Probe_address;
        [DispId(42)]
        public byte Control_Unit_address;
        /// <summary>
        /// Offset 3. The cast accepts any byte, even one with no named member, and encoding casts
        /// it back to a byte.
        /// </summary>
        [DispId(43)]
        public DeviceTypeEnum DeviceType;
        /// <summary>
        /// Offsets 4 and 5, high byte first.
        /// </summary>
        [DispId(44)]
        public ushort Text;

        [DispId(49)]
        public override byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            // Null or empty INFO leaves the fields unchanged. 1 to 5 bytes updates only Id_zone,
            // so the rest keep their earlier values. 6 or more bytes decodes everything and
            // ignores the extras.
            set
            {
                base.FieldINFO = value;

                if (value != null && value.Length >= 1)
                {
                    Id_zone = value[0];

                    if (value.Length >= (1 + 1 + 1 + 1 + 2))
                    {
                        // Wire bytes 0x00, 0x0A become Text 10 on a little-endian machine. The
                        // bytes are swapped into bufferTemp because BitConverter reads in machine
                        // order.
                        byte[] bufferTemp = new byte[2];

                        Probe_address = value[1];
                        Control_Unit_address = value[2];
                        DeviceType = (DeviceTypeEnum)value[3];

                        bufferTemp[1] = value[4];
                        bufferTemp[0] = value[5];
                        Text = BitConverter.ToUInt16(bufferTemp, 0);
                    }
                }
            }
        }

        #region 构造

        public ThermoInfo()
        {
        }

        /// <summary>
        /// Assigning FieldINFO runs the decoding setter, so the copy's fields come from the
        /// source's INFO.
        /// </summary>
        protected ThermoInfo(ThermoInfo ti)
        {
            FieldFT = ti.FieldFT;
            FieldFC = ti.FieldFC;
            FieldPD = ti.FieldPD;
            FieldINFO = ti.FieldINFO;
            FieldFCS = ti.FieldFCS;
        }

        #endregion

        #region 方法

        /// <summary>
        /// The fields must be assigned before UpdateFieldINFO, which encodes from them according to
        /// the FT and PD already set.
        /// </summary>
        [DispId(50)]
        public void Init(byte id_zone, byte probe_address, byte control_unit_address, DeviceTypeEnum device_type, ushort text)
        {
            // 
            // Id_zone
            // 
            Id_zone = id_zone;

            // 
            // Probe_address
            // 
            Probe_address = probe_address;

            // 
            // Control_Unit_address
            // 
            Control_Unit_address = control_unit_address;

            // 
            // DeviceType
            // 
            DeviceType = device_type;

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
        /// Re-encodes INFO. Call it after changing Id_zone on an Ask message so INFO and FCS carry
        /// the new zone.
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            UpdateFieldINFO();
        }

        #endregion

        #region 继承类的实现

        /// <summary>
        /// The copy decodes its fields from INFO, so field changes made since INFO was last built
        /// are lost.
        /// </summary>
        [DispId(53)]
        public new IMessage Clone()
        {
            return new ThermoInfo(this);
        }

        [DispId(54)]
        public new string ToString()
        {
            return "ThermoInfo";
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// FT 126 gives INFO of Id_zone alone when PD[0] is at least 1, and null when it is 0; PD
        /// must exist for that FT. Other FT values give six bytes. Assigning through base keeps the
        /// decoding setter from zeroing the fields before they are written.
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (FieldFT == 126)
            {
                if (FieldPD[0] >= 1)
                {
                    base.FieldINFO = new byte[1];

                    FieldINFO[0] = Id_zone;   // ID DE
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
                base.FieldINFO = new byte[1 + 1 + 1 + 1 + 2];

                FieldINFO[0] = Id_zone;   // ID DE
                FieldINFO[1] = Probe_address;   // ID SONDE ADRESSE
                FieldINFO[2] = Control_Unit_address;    // ID CENTRALE ADRESSE
                FieldINFO[3] = (byte)DeviceType;   // Type don peripherique
                // High byte first: Text 258 is written as 1 then 2.
                FieldINFO[4] = (byte)(Text >> 8); // 字串资源索引
                FieldINFO[5] = (byte)Text;
            }

            // 
            // 更新FCS字段
            // 
            CalculateFCS();
        }

        #endregion
    }

    /*
     * 查询探头
     */
    [GuidAttribute("6DD67FAB-D479-4d5d-AAEE-76F717077F16"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskThermoInfo : ThermoInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// PD[0] is 1 and InitAsk runs at once, so INFO is the single Id_zone byte. It stays 0
        /// until Id_zone is changed and INFO is re-encoded.
        /// </summary>
        public AskThermoInfo()
        {
            // 指定报文的种类为 查询
            FieldFT = 126;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 3;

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
            // MemberwiseClone copies references; only the PD bytes get a fresh array.
            AskThermoInfo clone = (AskThermoInfo)MemberwiseClone();
            clone.FieldPD = (byte[])FieldPD.Clone();
            return clone;
        }

        [DispId(61)]
        public new string ToString()
        {
            return "AskThermoInfo";
        }

        #endregion
    }


    /*
     * 应答探头
     */
    [GuidAttribute("04143906-1D28-4c95-B08D-D7DDFAB8DF67"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseThermoInfo : ThermoInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// Data_Size is the literal 6, which must match the six-byte layout in UpdateFieldINFO.
        /// INFO stays unset until Init runs or FieldINFO is assigned.
        /// </summary>
        public ResponseThermoInfo()
        {
            // 指定报文的种类为 应答
            FieldFT = 127;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 3;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 6;     // Data_Size
        }
        /// <summary>
        /// FT and PD are set before Init because UpdateFieldINFO picks the six-byte layout by
        /// reading FT.
        /// </summary>
        public ResponseThermoInfo(byte id_zone, byte probe_address, byte control_unit_address, DeviceTypeEnum device_type, ushort text)
        {
            // 指定报文的种类为 应答
            FieldFT = 127;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 3;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 6;     // Data_Size

            ////////////
            // 更新报文内容
            Init(id_zone, probe_address, control_unit_address, device_type, text);
            ////////////
        }

        private ResponseThermoInfo(ThermoInfo ti)
            : base(ti)
        {
        }
        
        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // Rebuilds through the five-field constructor, so INFO is re-encoded and PD returns to
            // the constructor's values.
            return new ResponseThermoInfo(this.Id_zone, this.Probe_address, this.Control_Unit_address, this.DeviceType, this.Text);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ResponseThermoInfo";
        }

        #endregion
    }

    /*
     * 执行探头
     */
    [GuidAttribute("60BB6CA1-CCD7-47b4-B87D-9350B44A95C8"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteThermoInfo : ThermoInfo, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// Identical to the response except that FT is 125.
        /// </summary>
        public ExecuteThermoInfo()
        {
            // 指定报文的种类为 发送
            FieldFT = 125;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 3;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 6;     // Data_Size
        }
        public ExecuteThermoInfo(byte id_zone, byte probe_address, byte control_unit_address, DeviceTypeEnum device_type, ushort text)
        {
            // 指定报文的种类为 发送
            FieldFT = 125;


            // 慢的FC
            FieldFC = new byte[2];
            FieldFC[0] = 240;
            FieldFC[1] = 3;

            // 设置报文的PD
            FieldPD = new byte[3 * 1];
            FieldPD[0] = 5;     // Index_Begin
            FieldPD[1] = 0;
            FieldPD[2] = 6;     // Data_Size

            ////////////
            // 更新报文内容
            Init(id_zone, probe_address, control_unit_address, device_type, text);
            ////////////
        }

        private ExecuteThermoInfo(ThermoInfo ti)
            : base(ti)
        {
        }

        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            return new ExecuteThermoInfo(this.Id_zone, this.Probe_address, this.Control_Unit_address, this.DeviceType, this.Text);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteThermoInfo";
        }

        #endregion
    }
}

/*
 * Builds and reads the INFO part of telegram frames for six message types, each a Message subclass
 * that keeps public value fields in step with an INFO byte array. Building goes one way: Init or
 * InitAsk stores the values and calls UpdateFieldINFO, which writes the INFO bytes with 16-bit
 * values high byte first and then calls CalculateFCS. Reading goes the other way: assigning
 * FieldINFO keeps the raw bytes and decodes them back into the fields. The Ask, Response and
 * Execute subclasses set FT to 0x7E, 0x7F and 0x7D, along with the FC and PD bytes, in their
 * constructors, and UpdateFieldINFO writes a short or null INFO when FT is 0x7E. The Guid, DispId
 * and ClassInterface attributes expose the classes to COM automation clients.
 */
namespace Nit.Pelsario.Comm.Command
{
    using System;
    using System.Runtime.InteropServices;

    #region SetAmplifierAddress

    /// <summary>
    /// Set amplifier address
    /// </summary>
    [Guid("F0274FF3-B534-4877-AD86-108DBEC3D352")]
    public class SetAmplifierAddress : Message, IMessage, IParse
    {
        /// <summary>
        /// Command address
        /// </summary>
        [DispId(40)]
        public UInt16 Command_Address;
        /// <summary>
        /// Info field
        /// </summary>
        [DispId(49)]
        public new Byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // The raw array is stored before any decoding, so the getter returns exactly what
                // was assigned, null included, even when no value is decoded from it.
                base.FieldINFO = value;
                // A null or empty array leaves Command_Address at its previous value.
                if (value != null && value.Length >= 1)
                {
                    // The two bytes are swapped into a scratch buffer because BitConverter reads
                    // in host byte order. On a little-endian host, INFO {0x12, 0x34} becomes
                    // buffer {0x34, 0x12} and decodes to 0x1234, which is the high-byte-first
                    // reading that UpdateFieldINFO writes.
                    Byte[] bufferTemp = new Byte[2];
                    bufferTemp[1] = value[0];
                    bufferTemp[0] = value[1];

                    Command_Address = BitConverter.ToUInt16(bufferTemp, 0);
                }
            }
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public SetAmplifierAddress() { }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="saa">Clone</param>
        protected SetAmplifierAddress(SetAmplifierAddress saa)
        {
            // Copies FT, FC, PD, INFO and FCS as they stand and does not call UpdateFieldINFO, so
            // the source's FCS is carried over rather than recalculated.
            FieldFT = saa.FieldFT;
            FieldFC = saa.FieldFC;
            FieldPD = saa.FieldPD;
            // This assignment goes through this class's own FieldINFO setter, so Command_Address
            // is decoded from the copied bytes and the copy's field matches its INFO without a
            // call to Init.
            FieldINFO = saa.FieldINFO;
            FieldFCS = saa.FieldFCS;
        }
        /// <summary>
        /// Init for Execute and Response telegram
        /// Not use at Ask telegram
        /// </summary>
        /// <param name="command_address">Command address</param>
        [DispId(50)]
        public void Init(UInt16 command_address)
        {
            // The value has to be stored before UpdateFieldINFO runs, because that method reads it
            // to build INFO. On an instance whose FT is 0x7E the field keeps the value, but INFO
            // becomes null.
            Command_Address = command_address;
            UpdateFieldINFO();
        }
        /// <summary>
        /// Init for Ask telegram
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            // Rebuilds INFO from the current FT and Command_Address. With FT 0x7E this sets INFO
            // to null and then runs CalculateFCS.
            UpdateFieldINFO();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // The result is always a plain SetAmplifierAddress, even for a subclass instance
            // reached through a SetAmplifierAddress reference. Clone is declared with new rather
            // than override, so the version that runs depends on the static type of the reference
            // used.
            return new SetAmplifierAddress(this);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(54)]
        public new string ToString()
        {
            // Because this is declared with new, a call through an object reference does not reach
            // it and returns whatever the inherited ToString gives.
            return "SetAmplifierAddress";
        }
        /// <summary>
        /// Update filed INFO for Init, InitAsk methods
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // FT 0x7E is the value the Ask subclass sets, and for it INFO is empty. Any other FT,
            // such as 0x7F for Response or 0x7D for Execute, gets the two value bytes.
            if (FieldFT == 0x7E)
            {
                base.FieldINFO = null;
            }
            else
            {
                // Writes through base.FieldINFO so this class's decoding setter is bypassed. The
                // bytes are filled in after the array is already assigned.
                base.FieldINFO = new Byte[2];
                // High byte first: Command_Address 0x1234 gives INFO {0x12, 0x34}, the layout the
                // setter reverses.
                base.FieldINFO[0] = (Byte)(Command_Address >> 8);
                base.FieldINFO[1] = (Byte)(Command_Address);
            }
            // Runs only after INFO has its final content in both branches, including the null
            // branch.
            CalculateFCS();
        }
    }

    /// <summary>
    /// Ask form of the amplifier address telegram. ClassInterfaceType.AutoDual has COM generate a
    /// dual class interface for it.
    /// </summary>
    [Guid("A04F3606-8056-449d-A01F-01687D2A1B02"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskSetAmplifierAddress : SetAmplifierAddress, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public AskSetAmplifierAddress()
            : base()
        {
            // With FT 0x7E, every later call to InitAsk or Init gives this instance a null INFO.
            FieldFT = 0x7E;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x07;
            // PD stays at 0. Unlike the Ask constructors of SDSourceInfo and RingtoneInfo, this
            // one neither sets PD to 1 nor calls InitAsk, so INFO and FCS are not built until
            // InitAsk is called.
            FieldPD = new Byte[1];
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // MemberwiseClone keeps the runtime type and every field value without running a
            // constructor.
            AskSetAmplifierAddress clone = (AskSetAmplifierAddress)MemberwiseClone();
            // The clone is given its own copy of the PD array instead of holding this instance's
            // array.
            clone.FieldPD = (Byte[])FieldPD.Clone();
            return clone;
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "AskSetAmplifierAddress";
        }
    }
    
    /// <summary>
    /// Response form, with FT 0x7F and the same FC bytes as the Ask form.
    /// </summary>
    [Guid("22ACDE3B-5410-4864-85FB-5470C5079319"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseSetAmplifierAddress : SetAmplifierAddress, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseSetAmplifierAddress()
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x07;
            FieldPD = new Byte[1];
            // PD 0x02 equals the number of INFO bytes UpdateFieldINFO writes for a non-ask frame
            // of this type. Without Init, this constructor builds no INFO or FCS, and
            // Command_Address stays 0 until Init is called or FieldINFO is assigned.
            FieldPD[0] = 0x02;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="command_address">Command address</param>
        public ResponseSetAmplifierAddress(UInt16 command_address)
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x07;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
            // Init must come after FT is set, because UpdateFieldINFO branches on FT and needs
            // 0x7F to produce the two-byte INFO. FC and PD are also in place before CalculateFCS
            // runs.
            Init(command_address);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="saa">Clone</param>
        private ResponseSetAmplifierAddress(SetAmplifierAddress saa) : base(saa) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Rebuilds the copy through the value constructor rather than copying fields. The copy
            // gets the standard FT, FC and PD and freshly built INFO and FCS from Command_Address
            // alone.
            return new ResponseSetAmplifierAddress(Command_Address);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ResponseSetAmplifierAddress";
        }
    }
    /// <summary>
    /// Execute form, the same as the Response form except that FT is 0x7D.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("1EBA39D6-F9CB-4181-ABCD-8B56E42BE4A7")]
    public class ExecuteSetAmplifierAddress : SetAmplifierAddress, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ExecuteSetAmplifierAddress()
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x07;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="command_address">Command address</param>
        public ExecuteSetAmplifierAddress(UInt16 command_address)
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x07;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
            // As in the Response constructor, FT, FC and PD are set before Init so the two-byte
            // INFO and then the FCS are built for an Execute frame.
            Init(command_address);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="saa">Clone</param>
        private ExecuteSetAmplifierAddress(SetAmplifierAddress saa) : base(saa) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Only Command_Address is carried into the copy; the rest of the frame is rebuilt by
            // the constructor.
            return new ExecuteSetAmplifierAddress(Command_Address);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteSetAmplifierAddress";
        }
    }

    #endregion

    #region Settings

    /// <summary>
    /// Global Settings
    /// </summary>
    [Guid("9DADC4A5-CBC2-4d69-BFD5-65165E02C6F6")]
    public class Settings : Message, IMessage, IParse
    {
        /// <summary>
        /// Master clock division factor
        /// </summary>
        [DispId(40)]
        public UInt16 MasterClock;
        /// <summary>
        /// Info field
        /// </summary>
        [DispId(49)]
        public new Byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // Same two-byte, high-byte-first decoding as SetAmplifierAddress, here into
                // MasterClock. Null or empty input leaves MasterClock unchanged.
                base.FieldINFO = value;
                if (value != null && value.Length >= 1)
                {
                    // On a little-endian host, INFO {0x00, 0x08} is swapped to {0x08, 0x00}, so
                    // MasterClock becomes 8.
                    Byte[] bufferTemp = new Byte[2];
                    bufferTemp[1] = value[0];
                    bufferTemp[0] = value[1];

                    MasterClock = BitConverter.ToUInt16(bufferTemp, 0);
                }
            }
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public Settings() { }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="st">Clone</param>
        protected Settings(Settings st)
        {
            // Copies the five frame parts without recalculating FCS.
            FieldFT = st.FieldFT;
            FieldFC = st.FieldFC;
            FieldPD = st.FieldPD;
            // Goes through this class's setter, so MasterClock is decoded from the copied INFO.
            FieldINFO = st.FieldINFO;
            FieldFCS = st.FieldFCS;
        }
        /// <summary>
        /// Init for Execute and Response telegram
        /// Not use at Ask telegram
        /// </summary>
        /// <param name="master_clock">Master clock</param>
        [DispId(50)]
        public void Init(UInt16 master_clock)
        {
            // Stores the value first, since UpdateFieldINFO reads MasterClock. On an Ask instance,
            // INFO ends up null regardless of the value.
            MasterClock = master_clock;
            UpdateFieldINFO();
        }
        /// <summary>
        /// Init for Ask telegram
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            // For an instance with FT 0x7E this empties INFO and reruns CalculateFCS.
            UpdateFieldINFO();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // Produces a plain Settings whatever the runtime type, because it uses this class's
            // protected copy constructor.
            return new Settings(this);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(54)]
        public new string ToString()
        {
            return "Settings";
        }
        /// <summary>
        /// Update filed INFO for Init, InitAsk methods
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // Ask frames of this type carry no INFO bytes. All other FT values get MasterClock as
            // two bytes.
            if (FieldFT == 0x7E)
            {
                base.FieldINFO = null;
            }
            else
            {
                // Writing through base.FieldINFO skips the decoding setter. MasterClock 0x0102
                // gives {0x01, 0x02}.
                base.FieldINFO = new Byte[2];
                base.FieldINFO[0] = (Byte)(MasterClock >> 8);
                base.FieldINFO[1] = (Byte)(MasterClock);
            }

            // Called in both branches, after INFO is final.
            CalculateFCS();
        }
    }

    /// <summary>
    /// Ask form of Settings: FT 0x7E, FC {0xF0, 0x06}, and a one-byte PD left at 0.
    /// </summary>
    [Guid("5A77F2F2-8006-439a-B50B-6EB68F04290B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskSettings : Settings, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public AskSettings()
            : base()
        {
            FieldFT = 0x7E;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x06;
            // Neither INFO nor FCS is built here; InitAsk has to be called for that.
            FieldPD = new Byte[1];
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Shallow copy that keeps the runtime type; the next line gives the clone its own PD
            // array.
            AskSettings clone = (AskSettings)MemberwiseClone();
            clone.FieldPD = (Byte[])FieldPD.Clone();
            return clone;
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "AskSettings";
        }
    }
    
    /// <summary>
    /// Response form of Settings: FT 0x7F, FC {0xF0, 0x06}, and PD 0x02, which matches the two INFO
    /// bytes.
    /// </summary>
    [Guid("F5D9192D-78A9-4585-9124-F95BF232B3D2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseSettings : Settings, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseSettings()
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x06;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="master_clock">Master clock</param>
        public ResponseSettings(UInt16 master_clock)
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x06;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
            // FT, FC and PD must already be set here so UpdateFieldINFO takes the two-byte branch
            // and CalculateFCS runs on the finished frame parts.
            Init(master_clock);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="st">Clone</param>
        private ResponseSettings(Settings st) : base(st) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // The copy is rebuilt from MasterClock alone.
            return new ResponseSettings(MasterClock);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ResponseSettings";
        }
    }
    
    /// <summary>
    /// Execute form of Settings, differing from the Response form only in FT 0x7D.
    /// </summary>
    [Guid("C4837D47-B126-4816-945C-387815E7A38E"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteSettings : Settings, IMessage, IParse
    {
        /// <summary>
        /// Init Constructor
        /// </summary>
        public ExecuteSettings()
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x06;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="master_clock">Master clock</param>
        public ExecuteSettings(UInt16 master_clock)
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x06;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
            // Init runs last for the same ordering reason as in the Response constructor.
            Init(master_clock);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="st">Clone</param>
        private ExecuteSettings(Settings st) : base(st) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Rebuilds through the value constructor, so INFO and FCS are regenerated rather than
            // copied.
            return new ExecuteSettings(MasterClock);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteSettings";
        }
    }

    #endregion

    #region SDSourceInfo

    /// <summary>
    /// SDSourceInfo
    /// </summary>
    [Guid("12CAEFD0-EA62-41cb-9104-268A739207C2")]
    public class SDSourceInfo : Message, IMessage, IParse
    {
        /// <summary>
        /// Written in both INFO layouts: alone in the one-byte ask form, and first in the four-byte
        /// full form.
        /// </summary>
        [DispId(40)]
        public Byte Id_source;
        /// <summary>
        /// Taken from INFO byte 1 of the full form only.
        /// </summary>
        [DispId(41)]
        public Byte Source_address;
        /// <summary>
        /// Decoded high byte first from INFO bytes 2 and 3 of the full form.
        /// </summary>
        [DispId(42)]
        public UInt16 Text;
        /// <summary>
        /// Info field
        /// </summary>
        [DispId(49)]
        public new Byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // The raw bytes are kept first, so the getter returns the assigned array
                // unchanged.
                base.FieldINFO = value;
                // A null or empty array decodes nothing. A one-to-three-byte array sets only
                // Id_source, which fits the one-byte ask form, and leaves Source_address and Text
                // as they were.
                if (value != null && value.Length >= 1)
                {
                    Id_source = value[0];
                    if (value.Length >= 4)
                    {
                        Source_address = value[1];
                        // On a little-endian host, bytes 2 and 3 of {0x03, 0x05, 0x01, 0x02} are
                        // swapped to {0x02, 0x01}, giving Text 0x0102.
                        Byte[] bufferTemp = new Byte[2];
                        bufferTemp[1] = value[2];
                        bufferTemp[0] = value[3];

                        Text = BitConverter.ToUInt16(bufferTemp, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public SDSourceInfo() { }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="si">Clone</param>
        protected SDSourceInfo(SDSourceInfo si)
        {
            // Copies FT, FC, PD, INFO and FCS without recalculating FCS.
            FieldFT = si.FieldFT;
            FieldFC = si.FieldFC;
            FieldPD = si.FieldPD;
            // Decodes through this class's setter, so the copy's Id_source, and in the full form
            // Source_address and Text, match the copied INFO.
            FieldINFO = si.FieldINFO;
            FieldFCS = si.FieldFCS;
        }
        [DispId(50)]
        public void Init(Byte id_source, Byte source_address, UInt16 text)
        {
            // All three values are set before INFO is rebuilt. On an Ask instance only Id_source
            // reaches INFO, and the other two stay in the fields only.
            Id_source = id_source;
            Source_address = source_address;
            Text = text;

            UpdateFieldINFO();
        }
        /// <summary>
        /// Init for Ask telegram
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            // Rebuilds INFO from FT, PD and the current field values, then reruns CalculateFCS.
            UpdateFieldINFO();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // Always returns a plain SDSourceInfo built by the protected copy constructor.
            return new SDSourceInfo(this);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(54)]
        public new string ToString()
        {
            return "SDSourceInfo";
        }
        /// <summary>
        /// Update filed INFO for Init, InitAsk methods
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (FieldFT == 0x7E)
            {
                // Reads PD byte 0, so whenever FT is 0x7E, FieldPD must hold at least one byte. PD
                // 1 or more gives a one-byte INFO holding Id_source, and PD 0 gives null.
                if (FieldPD[0] >= 1)
                {
                    base.FieldINFO = new Byte[1];
                    base.FieldINFO[0] = Id_source;
                }
                else
                {
                    base.FieldINFO = null;
                }
            }
            else
            {
                // Full layout is {Id_source, Source_address, Text high, Text low}. For example, Id
                // 3, address 5 and Text 0x0102 give {0x03, 0x05, 0x01, 0x02}.
                base.FieldINFO = new Byte[4];
                base.FieldINFO[0] = Id_source;
                base.FieldINFO[1] = Source_address;
                base.FieldINFO[2] = (Byte)(Text >> 8);
                base.FieldINFO[3] = (Byte)(Text);
            }
            // Called after INFO is final in all three outcomes: null, one byte, or four bytes.
            CalculateFCS();
        }
    }

    /// <summary>
    /// Ask form of SDSourceInfo: FT 0x7E, FC {0xF0, 0x02}, and PD 1.
    /// </summary>
    [Guid("79E4E20C-1938-403c-9EB5-2C2812C0EDEA"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskSDSourceInfo : SDSourceInfo, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public AskSDSourceInfo()
            : base()
        {
            FieldFT = 0x7E;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x02;
            FieldPD = new Byte[1];
            // PD is set to 1 before InitAsk, so the constructor finishes with a one-byte INFO
            // holding Id_source (still 0) and a computed FCS. A later change to Id_source does not
            // reach INFO until InitAsk is called again.
            FieldPD[0] = 1;
            InitAsk();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Shallow copy that keeps the runtime type and the decoded fields; the clone then gets
            // a separate PD array.
            AskSDSourceInfo clone = (AskSDSourceInfo)MemberwiseClone();
            clone.FieldPD = (Byte[])FieldPD.Clone();
            return clone;
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "AskSDSourceInfo";
        }
    }

    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("C8C8545D-DEC8-4f19-8812-5DD6699285E5")]
    public class ResponseSDSourceInfo : SDSourceInfo, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseSDSourceInfo()
            : base()
        {
            // Response form: FT 0x7F and PD 0x04, which matches the four INFO bytes of the full
            // layout.
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x02;
            FieldPD = new Byte[1];
            // Without Init, this constructor builds no INFO or FCS; assigning FieldINFO later
            // decodes whatever bytes are given.
            FieldPD[0] = 0x04;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseSDSourceInfo(Byte id_source, Byte source_address, UInt16 text)
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x02;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x04;
            // Init runs after FT is 0x7F, so UpdateFieldINFO writes the four-byte layout and not
            // the ask form.
            Init(id_source, source_address, text);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="si">Clone</param>
        private ResponseSDSourceInfo(SDSourceInfo si) : base(si) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // The copy is rebuilt from the three decoded values, so INFO and FCS are generated
            // anew.
            return new ResponseSDSourceInfo(Id_source, Source_address, Text);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ResponseSDSourceInfo";
        }
    }

    /// <summary>
    /// Execute form of SDSourceInfo, the same as the Response form except that FT is 0x7D.
    /// </summary>
    [Guid("44CCD805-B1DC-4de4-BFDE-E1F6A37134E6"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteSDSourceInfo : SDSourceInfo, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ExecuteSDSourceInfo()
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x02;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x04;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public ExecuteSDSourceInfo(Byte id_source, Byte source_address, UInt16 text)
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x02;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x04;
            // FT, FC and PD are set first so the four-byte INFO and then the FCS are built for an
            // Execute frame.
            Init(id_source, source_address, text);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="si">Clone</param>
        private ExecuteSDSourceInfo(SDSourceInfo si) : base(si) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Only Id_source, Source_address and Text carry over; the frame parts come from the
            // constructor.
            return new ExecuteSDSourceInfo(Id_source, Source_address, Text);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteSDSourceInfo";
        }
    }

    #endregion

    #region RingtoneInfo

    /// <summary>
    /// Message type whose INFO is a one-byte event alone in the ask form, or an event followed by a
    /// 16-bit index in the full form.
    /// </summary>
    [Guid("91ACFD6D-D125-4435-AFF0-4BE7E7743EBE")]
    public class RingtoneInfo : Message, IMessage, IParse
    {
        /// <summary>
        /// INFO byte 0 in both layouts.
        /// </summary>
        [DispId(40)]
        public Byte RingtoneEvent;
        /// <summary>
        /// INFO bytes 1 and 2 of the full form, high byte first.
        /// </summary>
        [DispId(41)]
        public UInt16 RingtoneIndex;
        /// <summary>
        /// Info field
        /// </summary>
        [DispId(49)]
        public new Byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // The raw array is stored as given, before decoding.
                base.FieldINFO = value;
                // Null or empty input changes nothing. One or two bytes set only RingtoneEvent,
                // and three or more also decode RingtoneIndex.
                if (value != null && value.Length >= 1)
                {
                    RingtoneEvent = value[0];
                    if (value.Length >= 3)
                    {
                        // On a little-endian host, INFO {0x02, 0x00, 0x10} gives buffer {0x10,
                        // 0x00} and RingtoneIndex 0x0010.
                        Byte[] bufferTemp = new Byte[2];
                        bufferTemp[1] = value[1];
                        bufferTemp[0] = value[2];

                        RingtoneIndex = BitConverter.ToUInt16(bufferTemp, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public RingtoneInfo() { }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ri">Clone</param>
        protected RingtoneInfo(RingtoneInfo ri)
        {
            // Copies the five frame parts as they stand, with no FCS recalculation.
            FieldFT = ri.FieldFT;
            FieldFC = ri.FieldFC;
            FieldPD = ri.FieldPD;
            // Uses this class's setter, so RingtoneEvent and RingtoneIndex are decoded from the
            // copied bytes.
            FieldINFO = ri.FieldINFO;
            FieldFCS = ri.FieldFCS;
        }
        [DispId(50)]
        public void Init(Byte ringtone_event, UInt16 ringtone_index)
        {
            // Both values are stored before UpdateFieldINFO reads them. On an Ask instance only
            // RingtoneEvent reaches INFO.
            RingtoneEvent = ringtone_event;
            RingtoneIndex = ringtone_index;
            UpdateFieldINFO();
        }
        /// <summary>
        /// Init for Ask telegram
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            // Rebuilds INFO from FT, PD and the current fields, then reruns CalculateFCS.
            UpdateFieldINFO();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // Always yields a plain RingtoneInfo through the protected copy constructor.
            return new RingtoneInfo(this);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(54)]
        public new string ToString()
        {
            return "RingtoneInfo";
        }
        /// <summary>
        /// Update filed INFO for Init, InitAsk methods
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (FieldFT == 0x7E)
            {
                // FieldPD must hold at least one byte when FT is 0x7E. PD 0 gives a null INFO, and
                // PD 1 or more gives {RingtoneEvent}.
                if (FieldPD[0] >= 1)
                {
                    base.FieldINFO = new Byte[1];
                    base.FieldINFO[0] = RingtoneEvent;
                }
                else
                {
                    base.FieldINFO = null;
                }
            }
            else
            {
                // Full layout is {event, index high, index low}. For example, event 2 and index
                // 0x0010 give {0x02, 0x00, 0x10}.
                base.FieldINFO = new Byte[3];
                base.FieldINFO[0] = RingtoneEvent;
                base.FieldINFO[1] = (Byte)(RingtoneIndex >> 8);
                base.FieldINFO[2] = (Byte)(RingtoneIndex);
            }
            // Called after INFO is final in every branch.
            CalculateFCS();
        }
    }

    /// <summary>
    /// Ask form of RingtoneInfo: FT 0x7E, FC {0xF0, 0x09}, and PD 1.
    /// </summary>
    [Guid("A9DB82C0-1D95-43bb-B876-9F74FD6684BA"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskRingtoneInfo : RingtoneInfo, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public AskRingtoneInfo()
            : base()
        {
            FieldFT = 0x7E;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x09;
            FieldPD = new Byte[1];
            // PD must be 1 before InitAsk so the constructor builds the one-byte INFO with
            // RingtoneEvent 0 and computes FCS. Changing RingtoneEvent later needs another InitAsk
            // call.
            FieldPD[0] = 1;
            InitAsk();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Shallow copy that keeps the runtime type; the following line gives the clone its own
            // PD array.
            AskRingtoneInfo clone = (AskRingtoneInfo)MemberwiseClone();
            clone.FieldPD = (Byte[])FieldPD.Clone();
            return clone;
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "AskRingtoneInfo";
        }
    }

    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("2414F116-A756-4f57-9315-86D942D6EC24")]
    public class ResponseRingtoneInfo : RingtoneInfo, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseRingtoneInfo()
            : base()
        {
            // Response form: FT 0x7F and PD 0x03, which matches the three INFO bytes of the full
            // layout.
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x09;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x03;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseRingtoneInfo(Byte ringtone_event, UInt16 ringtone_index)
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x09;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x03;
            // FT, FC and PD are already set, so Init builds the three-byte INFO and then the FCS.
            Init(ringtone_event, ringtone_index);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ri">Clone</param>
        private ResponseRingtoneInfo(RingtoneInfo ri) : base(ri) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // The copy is rebuilt from RingtoneEvent and RingtoneIndex, not copied field by field.
            return new ResponseRingtoneInfo(RingtoneEvent, RingtoneIndex);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ResponseRingtoneInfo";
        }
    }

    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("4E715640-08C9-4be3-BB32-5E204EEB49D9")]
    public class ExecuteRingtoneInfo : RingtoneInfo, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ExecuteRingtoneInfo()
            : base()
        {
            // Execute form of RingtoneInfo, differing from the Response form only in FT 0x7D.
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x09;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x03;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public ExecuteRingtoneInfo(Byte ringtone_event, UInt16 ringtone_index)
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x09;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x03;
            // Init comes last so UpdateFieldINFO sees FT 0x7D and takes the full-layout branch.
            Init(ringtone_event, ringtone_index);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ri">Clone</param>
        private ExecuteRingtoneInfo(RingtoneInfo ri) : base(ri) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Only the two decoded values are carried into the copy.
            return new ExecuteRingtoneInfo(RingtoneEvent, RingtoneIndex);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteRingtoneInfo";
        }
    }

    #endregion

    #region MainPageSelection

    /// <summary>
    /// MainPageSelection
    /// </summary>
    [Guid("DA9AC3A0-9569-4998-AA42-3B33469CEC7A")]
    public class MainPageSelection : Message, IMessage, IParse
    {
        /// <summary>
        /// Home page
        /// </summary>
        [DispId(40)]
        public UInt16 HomePage;
        /// <summary>
        /// Info field
        /// </summary>
        [DispId(49)]
        public new Byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // Same two-byte, high-byte-first decoding as SetAmplifierAddress, here into
                // HomePage. Null or empty input leaves HomePage unchanged.
                base.FieldINFO = value;
                if (value != null && value.Length >= 1)
                {
                    // On a little-endian host, INFO {0x00, 0x03} is swapped to {0x03, 0x00}, so
                    // HomePage becomes 3.
                    Byte[] bufferTemp = new Byte[2];
                    bufferTemp[1] = value[0];
                    bufferTemp[0] = value[1];

                    HomePage = BitConverter.ToUInt16(bufferTemp, 0);
                }
            }
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public MainPageSelection() { }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ms">Clone</param>
        protected MainPageSelection(MainPageSelection ms)
        {
            // Copies the five frame parts without recalculating FCS.
            FieldFT = ms.FieldFT;
            FieldFC = ms.FieldFC;
            FieldPD = ms.FieldPD;
            // Goes through this class's setter, so HomePage is decoded from the copied INFO.
            FieldINFO = ms.FieldINFO;
            FieldFCS = ms.FieldFCS;
        }
        /// <summary>
        /// Init for Execute and Response telegram
        /// Not use at Ask telegram
        /// </summary>
        /// <param name="home_page">Home page</param>
        [DispId(50)]
        public void Init(UInt16 home_page)
        {
            // Stores the value before UpdateFieldINFO reads it. On an Ask instance, INFO still
            // becomes null.
            HomePage = home_page;
            UpdateFieldINFO();
        }
        /// <summary>
        /// Init for Ask telegram
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            // On an instance with FT 0x7E this empties INFO and reruns CalculateFCS.
            UpdateFieldINFO();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // Returns a plain MainPageSelection whatever the runtime type of this instance.
            return new MainPageSelection(this);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(54)]
        public new string ToString()
        {
            return "MainPageSelection";
        }
        /// <summary>
        /// Update filed INFO for Init, InitAsk methods
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // Ask frames of this type carry no INFO bytes. Any other FT gets HomePage as two
            // bytes.
            if (FieldFT == 0x7E)
            {
                base.FieldINFO = null;
            }
            else
            {
                // HomePage 0x0102 gives {0x01, 0x02}. The write goes through base.FieldINFO, so
                // the setter does not decode it again.
                base.FieldINFO = new Byte[2];
                base.FieldINFO[0] = (Byte)(HomePage >> 8);
                base.FieldINFO[1] = (Byte)(HomePage);
            }
            CalculateFCS();
        }
    }

    /// <summary>
    /// Ask form of MainPageSelection: FT 0x7E, FC {0xF0, 0x05}, and a one-byte PD left at 0.
    /// </summary>
    [Guid("5727D940-F3AB-4b10-B908-95C99CC54B60"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskMainPageSelection : MainPageSelection, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public AskMainPageSelection()
            : base()
        {
            FieldFT = 0x7E;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x05;
            // Neither INFO nor FCS is built here until InitAsk is called.
            FieldPD = new Byte[1];
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Shallow copy that keeps the runtime type, then a separate PD array for the clone.
            AskMainPageSelection clone = (AskMainPageSelection)MemberwiseClone();
            clone.FieldPD = (Byte[])FieldPD.Clone();
            return clone;
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "AskMainPageSelection";
        }
    }

    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("C46C1E90-3300-40e8-9E27-F8B2838BC503")]
    public class ResponseMainPageSelection : MainPageSelection, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ResponseMainPageSelection()
            : base()
        {
            // Response form: FT 0x7F and PD 0x02, which matches the two INFO bytes.
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x05;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="home_page">Home page</param>
        public ResponseMainPageSelection(UInt16 home_page)
            : base()
        {
            FieldFT = 0x7F;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x05;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
            // FT, FC and PD are in place, so Init builds the two-byte INFO and then the FCS.
            Init(home_page);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ms">Clone</param>
        private ResponseMainPageSelection(MainPageSelection ms) : base(ms) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // The copy is rebuilt from HomePage alone.
            return new ResponseMainPageSelection(HomePage);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ResponseMainPageSelection";
        }
    }

    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("4D991B03-25A4-4879-A2FA-24AFFFC40CD8")]
    public class ExecuteMainPageSelection : MainPageSelection, IMessage, IParse
    {
        /// <summary>
        /// Init constructor
        /// </summary>
        public ExecuteMainPageSelection()
            : base()
        {
            // Execute form of MainPageSelection, the same as the Response form except that FT is
            // 0x7D.
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x05;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="home_page">Home page</param>
        public ExecuteMainPageSelection(UInt16 home_page)
            : base()
        {
            FieldFT = 0x7D;
            FieldFC = new Byte[2];
            FieldFC[0] = 0xF0;
            FieldFC[1] = 0x05;
            FieldPD = new Byte[1];
            FieldPD[0] = 0x02;
            // Init comes last so UpdateFieldINFO sees FT 0x7D.
            Init(home_page);
        }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ms">Clone</param>
        private ExecuteMainPageSelection(MainPageSelection ms) : base(ms) { }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(60)]
        public new IMessage Clone()
        {
            // Rebuilds through the value constructor, so INFO and FCS are regenerated.
            return new ExecuteMainPageSelection(HomePage);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteMainPageSelection";
        }
    }

    #endregion

    #region SDAmbientInfo

    /// <summary>
    /// Message type whose INFO is a one-byte id in the ask form, or six bytes of id, 16-bit
    /// address, address type and 16-bit text value in the full form.
    /// </summary>
    [Guid("74E5A56C-BB19-4eb9-A268-EA47A5427F27")]
    public class SDAmbientInfo : Message, IMessage, IParse
    {
        [DispId(40)]
        public Byte Id_amb_pf;
        [DispId(41)]
        public UInt16 Address_amb_pf;
        /// <summary>
        /// Travels as one INFO byte, so only numeric values that fit in a byte survive a write and
        /// read back.
        /// </summary>
        [DispId(42)]
        public AddressTypeEnum AddressType;
        [DispId(43)]
        public UInt16 Text;
        /// <summary>
        /// Info field
        /// </summary>
        [DispId(49)]
        public new Byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                // The raw array is kept before decoding. Null or empty input changes nothing, one
                // to five bytes set only Id_amb_pf, and six or more decode every field.
                base.FieldINFO = value;
                if (value != null && value.Length >= 1)
                {
                    Id_amb_pf = value[0];
                    if (value.Length >= 6)
                    {
                        // On a little-endian host, bytes 1 and 2 of {0x01, 0x02, 0x03, 0x04, 0x05,
                        // 0x06} become buffer {0x03, 0x02}, giving Address_amb_pf 0x0203.
                        Byte[] bufferTemp = new Byte[2];
                        bufferTemp[1] = value[1];
                        bufferTemp[0] = value[2];

                        Address_amb_pf = BitConverter.ToUInt16(bufferTemp, 0);
                        // The byte is cast to AddressTypeEnum without a range check, so a byte
                        // with no named member still becomes an enum value with that number.
                        AddressType = (AddressTypeEnum)value[3];

                        // The scratch buffer is reused for Text. Both of its bytes are overwritten
                        // before the second conversion, so nothing from the address remains.
                        bufferTemp[1] = value[4];
                        bufferTemp[0] = value[5];

                        Text = BitConverter.ToUInt16(bufferTemp, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Init constructor
        /// </summary>
        public SDAmbientInfo() { }
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="ai">Clone</param>
        protected SDAmbientInfo(SDAmbientInfo ai)
        {
            // Copies the five frame parts as they stand, without recalculating FCS.
            FieldFT = ai.FieldFT;
            FieldFC = ai.FieldFC;
            FieldPD = ai.FieldPD;
            // Decodes through this class's setter, so all four fields match the copied INFO when
            // it has the full six bytes.
            FieldINFO = ai.FieldINFO;
            FieldFCS = ai.FieldFCS;
        }

        [DispId(50)]
        public void Init(Byte id_amb_pf, UInt16 address_amb_pf, AddressTypeEnum address_type, UInt16 text)
        {
            // All four values are stored before UpdateFieldINFO. With FT 0x7E only Id_amb_pf
            // reaches INFO.
            Id_amb_pf = id_amb_pf;
            Address_amb_pf = address_amb_pf;
            AddressType = address_type;
            Text = text;

            UpdateFieldINFO();
        }
        /// <summary>
        /// Init for Ask telegram
        /// </summary>
        [DispId(51)]
        public void InitAsk()
        {
            // Rebuilds INFO from FT, PD and the current fields, then reruns CalculateFCS.
            UpdateFieldINFO();
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // Always returns a plain SDAmbientInfo through the protected copy constructor.
            return new SDAmbientInfo(this);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name</returns>
        [DispId(54)]
        public new string ToString()
        {
            return "SDAmbientInfo";
        }
        /// <summary>
        /// Update filed INFO for Init, InitAsk methods
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (FieldFT == 0x7E)
            {
                // FieldPD must hold at least one byte when FT is 0x7E. PD 1 or more gives
                // {Id_amb_pf}, and PD 0 gives null.
                if (FieldPD[0] >= 1)
                {
                    base.FieldINFO = new Byte[1];
                    base.FieldINFO[0] = Id_amb_pf;
                }
                else
                {
                    base.FieldINFO = null;
                }
            }
            else
            {
                // Full layout is {id, address high, address low, address type, text high, text
                // low}. For example, id 1, address 0x0203, type 4 and text 0x0506 give {0x01,
                // 0x02, 0x03, 0x04, 0x05, 0x06}.
                base.FieldINFO = new Byte[6];
                base.FieldINFO[0] = Id_amb_pf;
                base.FieldINFO[1] = (Byte)(Address_amb_pf >> 8);
                base.FieldINFO[2] = (Byte)(Address_amb_pf);
                // The enum is written as a single byte, matching the one byte the setter reads
                // back at index 3.
                base.FieldINFO[3] = (Byte)(AddressType);
                base.FieldINFO[4] = (Byte)(Text >> 8);
                base.FieldINFO[5] = (Byte)(Text);
            }
            // Called last, once INFO holds null, one byte or six bytes.
            CalculateFCS();
        }
    }

    #endregion
}

/*
 * Carries a single 16-bit home-page value in a Message's INFO bytes, high byte first. Assigning
 * FieldINFO decodes it. Init or InitAsk encodes it through UpdateFieldINFO, which then calls
 * CalculateFCS. The Ask, Response and Execute subclasses set FT, FC and PD, and an FT of 126
 * yields no INFO whatever PD holds.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    [GuidAttribute("5CD4DA0B-A6E7-4c8f-9C8D-CEC436ACBB91")]
    public class HomePageSelection : Message, IMessage, IParse
    {
        /// <summary>
        /// Sent as two INFO bytes, high byte first: 258 goes out as 1, 2.
        /// </summary>
        [DispId(40)]
        public ushort HomePage;

        [DispId(49)]
        public override byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            // Null or fewer than 2 bytes is stored without touching HomePage. Bytes after the
            // first two are ignored.
            set
            {
                base.FieldINFO = value;

                if (value != null && value.Length >= 2)
                {
                    byte[] bufferTemp = new byte[2];

                    // The bytes are swapped into bufferTemp because BitConverter reads in machine
                    // order; on a little-endian machine 0x01, 0x02 gives 258.
                    bufferTemp[1] = value[0];
                    bufferTemp[0] = value[1];
                    HomePage = BitConverter.ToUInt16(bufferTemp, 0);
                }
            }
        }

        #region 构造

        public HomePageSelection()
        {
        }

        /// <summary>
        /// Assigning FieldINFO runs the decoding setter, so HomePage in the copy comes from the
        /// source's INFO.
        /// </summary>
        protected HomePageSelection(HomePageSelection hs)
        {
            this.FieldFT = hs.FieldFT;
            this.FieldFC = hs.FieldFC;
            this.FieldPD = hs.FieldPD;
            this.FieldINFO = hs.FieldINFO;
            this.FieldFCS = hs.FieldFCS;
        }

        #endregion

        #region 方法

        /// <summary>
        /// Sets HomePage, then re-encodes. With FT 126 the value is kept in the field but not sent.
        /// </summary>
        [DispId(50)]
        public void Init(ushort home_page)
        {
            // 
            // HomePage
            // 
            HomePage = home_page;

            // 
            // 更新INFO字段，并调整FCS字段
            // 
            UpdateFieldINFO();
        }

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

        [DispId(53)]
        public new IMessage Clone()
        {
            return new HomePageSelection(this);
        }

        [DispId(54)]
        public new string ToString()
        {
            return "HomePageSelection";
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// Unlike the other payloads here, FT 126 gives null INFO regardless of PD, so PD is never
        /// read. The array is assigned through base so the decoding setter cannot zero HomePage
        /// before it is written.
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // 
            // 更新INFO字段
            //
            if (FieldFT == 126)
            {
                base.FieldINFO = null;   // 没有INFO
            }
            else
            {
                base.FieldINFO = new byte[1 * 2];
                FieldINFO[0] = (byte)(HomePage >> 8);
                FieldINFO[1] = (byte)(HomePage);
            }

            // 
            // 更新FCS字段
            // 
            CalculateFCS();
        }

        #endregion
    }

    /*
     * 查询主页选择
     */
    [GuidAttribute("01CB7167-F748-486e-B55D-019AE4D6472C"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskHomePageSelection : HomePageSelection, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// INFO is left unset and InitAsk is not called; calling InitAsk would make INFO null.
        /// </summary>
        public AskHomePageSelection()
        {
            // 指定报文的种类为 查询
            this.FieldFT = 126;


            // 慢的FC
            this.FieldFC = new byte[2];
            this.FieldFC[0] = 240;
            this.FieldFC[1] = 4;

            // 查询报文的PD（显示查询到的条目数）
            this.FieldPD = new byte[1];
        }

        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // MemberwiseClone copies references; only the PD bytes get a fresh array.
            AskHomePageSelection clone = (AskHomePageSelection)MemberwiseClone();
            clone.FieldPD = (byte[])FieldPD.Clone();
            return clone;
        }

        [DispId(61)]
        public new string ToString()
        {
            return "AskHomePageSelection";
        }

        #endregion
    }

    /*
     * 应答主页选择
     */
    [GuidAttribute("C782EA75-C7BC-4167-AC31-AA75DB15F32B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseHomePageSelection : HomePageSelection, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// PD is a single byte, 2, equal to the INFO length, rather than the three-byte PD the
        /// other responses use.
        /// </summary>
        public ResponseHomePageSelection()
        {
            // 指定报文的种类为 应答
            this.FieldFT = 127;


            // 慢的FC
            this.FieldFC = new byte[2];
            this.FieldFC[0] = 240;
            this.FieldFC[1] = 4;

            // 设置报文的PD
            this.FieldPD = new byte[1 * 1];
            this.FieldPD[0] = 2;
        }
        /// <summary>
        /// FT and PD are set first because UpdateFieldINFO chooses between null INFO and 2-byte
        /// INFO by reading FT.
        /// </summary>
        public ResponseHomePageSelection(ushort home_page)
        {
            // 指定报文的种类为 应答
            this.FieldFT = 127;


            // 慢的FC
            this.FieldFC = new byte[2];
            this.FieldFC[0] = 240;
            this.FieldFC[1] = 4;

            // 设置报文的PD
            this.FieldPD = new byte[1 * 1];
            this.FieldPD[0] = 2;

            ////////////
            // 更新报文内容
            Init(home_page);
            ////////////
        }

        private ResponseHomePageSelection(HomePageSelection hs)
            : base(hs)
        {
        }
        
        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            // Re-encodes from HomePage alone, so PD returns to the constructor's value.
            return new ResponseHomePageSelection(this.HomePage);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ResponseHomePageSelection";
        }

        #endregion
    }

    /*
     * 执行主页选择
     */
    [GuidAttribute("980A6F69-9452-421c-997C-BF6317F97EDB"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteHomePageSelection : HomePageSelection, IMessage, IParse
    {
        #region 构造

        /// <summary>
        /// Matches the response except that FT is 125.
        /// </summary>
        public ExecuteHomePageSelection()
        {
            // 指定报文的种类为 发送
            this.FieldFT = 125;


            // 慢的FC
            this.FieldFC = new byte[2];
            this.FieldFC[0] = 240;
            this.FieldFC[1] = 4;

            // 设置报文的PD
            this.FieldPD = new byte[1 * 1];
            this.FieldPD[0] = 2;
        }
        public ExecuteHomePageSelection(ushort home_page)
        {
            // 指定报文的种类为 发送
            this.FieldFT = 125;


            // 慢的FC
            this.FieldFC = new byte[2];
            this.FieldFC[0] = 240;
            this.FieldFC[1] = 4;

            // 设置报文的PD
            this.FieldPD = new byte[1 * 1];
            this.FieldPD[0] = 2;

            ////////////
            // 更新报文内容
            Init(home_page);
            ////////////
        }

        private ExecuteHomePageSelection(HomePageSelection hs)
            : base(hs)
        {
        }
       
        #endregion

        #region 继承类的实现

        [DispId(60)]
        public new IMessage Clone()
        {
            return new ExecuteHomePageSelection(this.HomePage);
        }

        [DispId(61)]
        public new string ToString()
        {
            return "ExecuteHomePageSelection";
        }

        #endregion
    }


}

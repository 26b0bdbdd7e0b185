/*
 * Defines three message types built on SDAmbientInfo that share the function code bytes F0 01 and
 * differ in frame type: 0x7E for the ask, 0x7F for the response and 0x7D for the execute message.
 * The ask carries a one-byte payload and calls InitAsk. The other two start from the payload 05 00
 * 06 and take four values through Init. Enums for device, address and technical types follow.
 */
namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// This message is sent by a PF 99 to request ambient information.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("5B9C7517-EB6E-46d2-A8D4-8C61F6FAD3DE")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AskSDAmbientInfo : SDAmbientInfo,IMessage,IParse
	{
		public AskSDAmbientInfo():base()
		{
			FieldFT = 0x7E;
			FieldFC = new byte[]{0xF0,0x01};
			FieldPD = new byte[]{0x01};
			InitAsk();
		}
		#region IMessage Members

		/// <summary>
		/// DispIds 60 and 61 repeat in each class, so COM clients reach Clone and ToString under
		/// the same IDs on every message type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(60)]
		public new IMessage Clone()
		{
			// MemberwiseClone is shallow, so the payload array is copied next to keep the clone
			// from writing into this message's bytes.
			AskSDAmbientInfo clone = (AskSDAmbientInfo)MemberwiseClone();
			clone.FieldPD = (byte[])FieldPD.Clone();
			return clone;
		}

		#endregion
	
			#region Public Method ToString
			[System.Runtime.InteropServices.DispId(61)]
			public new string ToString()
			{
				return "AskSDAmbientInfo";
			}
			#endregion


	}

	[System.Runtime.InteropServices.GuidAttribute("0113B32E-FBE1-4604-99A0-CEF9B3A4C43A")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ResponseSDAmbientInfo : SDAmbientInfo,IMessage,IParse
	{
		public ResponseSDAmbientInfo():base()
		{
			FieldFT = 0x7F;
			FieldFC = new byte[]{0xF0,0x01};
			// The parameterless form keeps these default payload bytes and does not call Init.
			FieldPD = new byte[]{0x05,0x00,0x06};
			
		}

		public ResponseSDAmbientInfo(byte id_amb_pf,ushort address_amb_pf,
			AddressTypeEnum address_type,ushort text):base()
		{
			FieldFT = 0x7F;
			FieldFC = new byte[]{0xF0,0x01};
			FieldPD = new byte[]{0x05,0x00,0x06};
			
			Init(id_amb_pf,
				address_amb_pf,
				address_type,
				text);
			
		}
		private ResponseSDAmbientInfo(SDAmbientInfo ai):base(ai)
		{
		
		}

		#region IMessage Members

		[System.Runtime.InteropServices.DispId(60)]
		public new IMessage Clone()
		{
			// Builds a fresh message from the four values through the public constructor and Init,
			// instead of copying fields.
			return new ResponseSDAmbientInfo(this.Id_amb_pf,this.Address_amb_pf,this.AddressType,this.Text);
		}

		#endregion
	
			#region Public Method ToString
			[System.Runtime.InteropServices.DispId(61)]
			public new string ToString()
			{
				return "ResponseSDAmbientInfo";
			}
			#endregion

	}

	[System.Runtime.InteropServices.GuidAttribute("7C11D64D-83C9-4738-AB27-2AFD58408425")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ExecuteSDAmbientInfo : SDAmbientInfo,IMessage,IParse
	{
		public ExecuteSDAmbientInfo():base()
		{
			FieldFT = 0x7D;
			FieldFC = new byte[]{0xF0,0x01};
			FieldPD = new byte[]{0x05,0x00,0x06};
		}

		public ExecuteSDAmbientInfo(byte id_amb_pf,ushort address_amb_pf,
			AddressTypeEnum address_type,ushort text):base()
		{
			FieldFT = 0x7D;
			FieldFC = new byte[]{0xF0,0x01};
			FieldPD = new byte[]{0x05,0x00,0x06};
			Init(id_amb_pf,
				address_amb_pf,
				address_type,
				text);
		}
		private ExecuteSDAmbientInfo(SDAmbientInfo ai):base(ai)
		{
		
		}

		#region IMessage Members

		[System.Runtime.InteropServices.DispId(60)]
		public new IMessage Clone()
		{
			return new ExecuteSDAmbientInfo(this.Id_amb_pf,this.Address_amb_pf,this.AddressType,this.Text);
		}

		#endregion
	
			#region Public Method ToString
			[System.Runtime.InteropServices.DispId(61)]
			public new string ToString()
			{
				return "ExecuteSDAmbientInfo";
			}
			#endregion

	}

	
	public enum DeviceTypeEnum
	{
		Probe99Zones = 0,
		Probe4Zones = 1,
		ControlUnit = 2,
		AddressedControlUnit = 3,
		ExternalProbe = 4,
	}

	public enum AddressTypeEnum
	{
		/// <summary>
		/// Explicit values, not a sequence; keep them as they are.
		/// </summary>
		AMB = 0x0E,
		PF = 0x00,
		GEN = 0x0D,
	}

	public enum TechnicalTypeEnum
	{
		GenericType = 0,
		GasLeak = 1,
		Freezer = 2,
		Flood = 3,
		EmergencyCall = 4,
		Fire = 5,
		Telerescue = 6,
	}
}

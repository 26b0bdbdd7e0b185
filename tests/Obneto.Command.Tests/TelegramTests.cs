/*
 * Tests the telegram classes built on Message by encoding with GetBytes, decoding with Parse and
 * comparing the bytes and decoded properties. RoundTrip drives most checks and WithFcs builds
 * expected telegrams. Ask messages are tested after InitAsk, with their INFO and full bytes
 * checked against literals. Further tests cover Parse failures, replies too short to fill every
 * property, and Clone reached through IMessage.
 */
namespace Nit.Pelsario.Comm.Command.Tests
{
    using System;
    using System.Linq;
    using Xunit;

    public class TelegramTests
    {
        #region Helpers

        /// <summary>
        /// Sends a telegram through GetBytes and reads it into a fresh T
        /// </summary>
        private static T RoundTrip<T>(IMessage sent) where T : IParse, new()
        {
            // The new() constraint lets the test make an empty receiver whose FC and PD lengths
            // Parse uses to split the telegram.
            T got = new T();
            Assert.True(got.Parse(sent.GetBytes()));
            // Parse keeps the received FCS and GetBytes appends the stored FCS rather than
            // recomputing it, so equal bytes mean every field, including INFO's length, landed
            // back in place.
            Assert.Equal(sent.GetBytes(), ((IMessage)got).GetBytes());
            return got;
        }

        /// <summary>
        /// A telegram with its FCS appended
        /// </summary>
        private static Byte[] WithFcs(params Byte[] body)
        {
            // Summing bytes gives an Int32 and the cast keeps its low byte, matching Message.Sum;
            // for 0x7E, 0xF0, 0x00, 0x01, 0x09 the sum is 376, giving FCS 0x78.
            return body.Append((Byte)body.Sum(b => b)).ToArray();
        }

        #endregion

        #region Round trip of each command

        [Fact]
        public void AlarmZoneInfo()
        {
            var got = RoundTrip<ResponseAlarmZoneInfo>(new ResponseAlarmZoneInfo(4, 0x1234, TechnicalTypeEnum.Fire, 1, 0xABCD));
            // Comparing tuples checks every decoded property in one assertion.
            Assert.Equal((4, 0x1234, TechnicalTypeEnum.Fire, 1, 0xABCD), (got.Id_Zone_Aux, got.AI_Address, got.TechnicalType, got.Active_Present, (Int32)got.Text));

            var ask = new AskAlarmZoneInfo { Id_Zone_Aux = 9 };
            ask.InitAsk();
            Assert.Equal(WithFcs(0x7E, 0xF0, 0x00, 0x01, 0x09), ask.GetBytes());
        }

        [Fact]
        public void SDAmbientInfo()
        {
            var got = RoundTrip<ExecuteSDAmbientInfo>(new ExecuteSDAmbientInfo(2, 0x0304, AddressTypeEnum.GEN, 0x0506));
            Assert.Equal((2, 0x0304, AddressTypeEnum.GEN, 0x0506), (got.Id_amb_pf, got.Address_amb_pf, got.AddressType, (Int32)got.Text));

            var ask = new AskSDAmbientInfo { Id_amb_pf = 7 };
            ask.InitAsk();
            Assert.Equal(new Byte[] { 7 }, ask.FieldINFO);
        }

        [Fact]
        public void SDSourceInfo()
        {
            var got = RoundTrip<ResponseSDSourceInfo>(new ResponseSDSourceInfo(5, 0x22, 0x0A0B));
            Assert.Equal((5, 0x22, 0x0A0B), (got.Id_source, got.Source_address, (Int32)got.Text));

            var ask = new AskSDSourceInfo { Id_source = 5 };
            ask.InitAsk();
            Assert.Equal(new Byte[] { 5 }, ask.FieldINFO);
        }

        [Fact]
        public void ThermoInfo()
        {
            var sent = new ExecuteThermoInfo(3, 0x21, 0x10, DeviceTypeEnum.ControlUnit, 0x0102);
            // The expected bytes show multi-byte values written high byte first, with Text 0x0102
            // sent as 0x01, 0x02 at the end of INFO.
            Assert.Equal(WithFcs(0x7D, 0xF0, 0x03, 0x05, 0x00, 0x06, 0x03, 0x21, 0x10, 0x02, 0x01, 0x02), sent.GetBytes());
            var got = RoundTrip<ExecuteThermoInfo>(sent);
            Assert.Equal((3, 0x21, 0x10, DeviceTypeEnum.ControlUnit, 0x0102), (got.Id_zone, got.Probe_address, got.Control_Unit_address, got.DeviceType, (Int32)got.Text));

            var ask = new AskThermoInfo { Id_zone = 8 };
            ask.InitAsk();
            Assert.Equal(new Byte[] { 8 }, ask.FieldINFO);
        }

        [Fact]
        public void HomePageSelection()
        {
            Assert.Equal(0x0C0D, RoundTrip<ExecuteHomePageSelection>(new ExecuteHomePageSelection(0x0C0D)).HomePage);
        }

        [Fact]
        public void MainPageSelection()
        {
            Assert.Equal(0x0E0F, RoundTrip<ResponseMainPageSelection>(new ResponseMainPageSelection(0x0E0F)).HomePage);
        }

        [Fact]
        public void Settings()
        {
            Assert.Equal(0x1112, RoundTrip<ExecuteSettings>(new ExecuteSettings(0x1112)).MasterClock);
        }

        [Fact]
        public void SetAmplifierAddress()
        {
            Assert.Equal(0x1314, RoundTrip<ResponseSetAmplifierAddress>(new ResponseSetAmplifierAddress(0x1314)).Command_Address);
        }

        [Fact]
        public void ContactInfo()
        {
            // Bytes 0 to 47 fill a 48-byte contact number, so a position mix-up would show.
            Byte[] number = Enumerable.Range(0, 48).Select(i => (Byte)i).ToArray();
            var got = RoundTrip<ResponseContactInfo>(new ResponseContactInfo(0x0102, 0x0304, 0x0506, 0x0708, 1, 2, number, 3, 4));
            Assert.Equal((0x0102, 0x0304, 0x0506, 0x0708, 1, 2, 3, 4), (got.LocalIndex, got.GenIndex, got.UserIndex, got.NameIndex, got.PublicNumber, got.TypeNumber, got.RingtoneIndex, got.PictureIndex));
            Assert.Equal(number, got.ContactNumber);
            Byte[] shortNumber = { 0x31, 0x32 };
            // A two-byte number must come back padded with 46 zero bytes to the full 48.
            Assert.Equal(shortNumber.Concat(new Byte[46]), RoundTrip<ExecuteContactInfo>(new ExecuteContactInfo(1, 0, 0, 0, 0, 0, shortNumber, 0, 0)).ContactNumber);

            var ask = new AskContactInfo { LocalIndex = 0x0A0B };
            // FieldPD[0] is set to 1 before InitAsk; the assertion then expects the two-byte
            // LocalIndex in INFO.
            ask.FieldPD[0] = 1;
            ask.InitAsk();
            Assert.Equal(new Byte[] { 0x0A, 0x0B }, ask.FieldINFO);
        }

        [Fact]
        public void RingtoneInfo()
        {
            var got = RoundTrip<ExecuteRingtoneInfo>(new ExecuteRingtoneInfo(6, 0x1516));
            Assert.Equal((6, 0x1516), (got.RingtoneEvent, (Int32)got.RingtoneIndex));

            var ask = new AskRingtoneInfo { RingtoneEvent = 6 };
            ask.InitAsk();
            Assert.Equal(new Byte[] { 6 }, ask.FieldINFO);
        }

        #endregion

        #region Parse, Ask INFO and Clone

        [Fact]
        public void ParseFailsOnAChangedByteOrAShortTelegram()
        {
            Byte[] telegram = new ExecuteSettings(0x1112).GetBytes();
            // Flipping the low bit of one byte changes the sum, so the stored FCS no longer
            // matches and Parse returns false.
            telegram[3] ^= 0x01;
            Assert.False(new ExecuteSettings().Parse(telegram));
            // A three-byte slice is expected to be rejected too.
            Assert.False(new ExecuteSettings().Parse(telegram[..3]));
        }

        [Fact]
        public void AskWithPdCountZeroHasNoInfo()
        {
            var thermo = new AskThermoInfo { Id_zone = 8 };
            // With FieldPD[0] set to 0, InitAsk is expected to leave INFO null, so GetBytes ends
            // right after PD and the FCS.
            thermo.FieldPD[0] = 0;
            thermo.InitAsk();
            Assert.Null(thermo.FieldINFO);
            Assert.Equal(WithFcs(0x7E, 0xF0, 0x03, 0x00), thermo.GetBytes());

            var settings = new AskSettings();
            settings.InitAsk();
            Assert.Equal(WithFcs(0x7E, 0xF0, 0x06, 0x00), settings.GetBytes());
        }

        [Fact]
        public void ShortRepliesGiveWhatTheyHold()
        {
            var contact = new ResponseContactInfo();
            // INFO here holds just 0x01, 0x02: LocalIndex reads 0x0102 while later properties stay
            // zero and ContactNumber null.
            Assert.True(contact.Parse(WithFcs(0x7F, 0xF0, 0x08, 0x05, 0x00, 0x3C, 0x01, 0x02)));
            Assert.Equal((0x0102, 0, null), ((Int32)contact.LocalIndex, (Int32)contact.GenIndex, contact.ContactNumber));

            var ambient = new ResponseSDAmbientInfo();
            Assert.True(ambient.Parse(WithFcs(0x7F, 0xF0, 0x01, 0x05, 0x00, 0x06, 0x09)));
            Assert.Equal((9, 0, 0), (ambient.Id_amb_pf, (Int32)ambient.Address_amb_pf, (Int32)ambient.Text));

            var empty = new ResponseSDAmbientInfo();
            // No bytes between PD and the FCS, so Parse sets FieldINFO to null yet still returns
            // true.
            Assert.True(empty.Parse(WithFcs(0x7F, 0xF0, 0x01, 0x05, 0x00, 0x06)));
            Assert.Null(empty.FieldINFO);
        }

        [Fact]
        public void CloneThroughIMessageKeepsClassNameAndBytes()
        {
            IMessage sent = new ExecuteThermoInfo(3, 0x21, 0x10, DeviceTypeEnum.ControlUnit, 0x0102);
            IMessage clone = sent.Clone();
            Assert.IsType<ExecuteThermoInfo>(clone);
            // Message's own ToString returns "Message", so the class name has to come from the
            // type's ToString reached through IMessage.
            Assert.Equal("ExecuteThermoInfo", clone.ToString());
            Assert.Equal(sent.GetBytes(), clone.GetBytes());

            IMessage ambient = new ResponseSDAmbientInfo(2, 0x0304, AddressTypeEnum.AMB, 0x0506);
            Assert.Equal("ResponseSDAmbientInfo", ambient.Clone().ToString());
            Assert.Equal(ambient.GetBytes(), ambient.Clone().GetBytes());

            Type[] asks = { typeof(AskAlarmZoneInfo), typeof(AskSDAmbientInfo), typeof(AskSDSourceInfo), typeof(AskThermoInfo),
                typeof(AskHomePageSelection), typeof(AskMainPageSelection), typeof(AskSettings), typeof(AskSetAmplifierAddress),
                typeof(AskContactInfo), typeof(AskContactInfoEx), typeof(AskRingtoneInfo) };
            foreach (Type type in asks)
            {
                // Each Ask type needs a parameterless constructor for Activator.
                IMessage ask = (IMessage)Activator.CreateInstance(type);
                Byte[] fc = ((Message)ask).FieldFC;
                // FT Ask, the type's own two-byte FC, then three more bytes, so one telegram
                // serves every Ask type.
                Byte[] telegram = WithFcs(0x7E, fc[0], fc[1], 0x03, 0x05, 0x06);
                Assert.True(((IParse)ask).Parse(telegram));
                IMessage copy = ask.Clone();
                Assert.IsType(type, copy);
                Assert.Equal(telegram, copy.GetBytes());
                ((Message)copy).FieldPD[0] = 0;
                Assert.Equal(telegram, ask.GetBytes());
            }
            // Id_Zone_Aux must survive Clone even though it was set directly and never parsed from
            // bytes.
            Assert.Equal(5, ((AskAlarmZoneInfo)new AskAlarmZoneInfo { Id_Zone_Aux = 5 }.Clone()).Id_Zone_Aux);
        }

        #endregion
    }
}

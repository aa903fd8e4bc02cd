using System;
using System.Linq;
using DeviceApi;
using Framing;
using Packets;
using Xunit;

// DeviceApi2 keeps one static session, so these run one after another on the stand-in device.
public class ConfigTests
{
    static long FindDevice()
    {
        long[] ids;
        long count = 0;
        Assert.Equal(0, DeviceApi2.QueryValues(Config.AppConstants.VendorId, Config.AppConstants.ProductId, out ids, ref count));
        Assert.Equal(1, count);
        return ids[0];
    }

    static byte[] Sector(byte fill)
    {
        return Enumerable.Repeat(fill, 512).ToArray();
    }

    [Fact]
    public void ConfigStartsAndAnswersTypedCommands()
    {
        string output = UninstallTests.Run("Config.exe", "find\nrelease 1\nquit\n");
        Assert.Matches(@"rc=0 1 device\(s\): \d+\nrc=1\n$", output.Replace("\r", ""));
    }

    [Fact]
    public void FindsTheDeviceAndReadsItsNameLabelAndBlocks()
    {
        long id = FindDevice();
        string name = null, label = null;
        Assert.Equal(0, DeviceApi2.GetName(id, ref name));
        Assert.Equal("Stand-in HID Disk", name);
        Assert.Equal(0, DeviceApi2.ReadLabel(id, ref label));
        Assert.Equal("HD0925A821", label);
        Assert.Equal(0, DeviceApi2.Identify(id, new byte[512]));
        Assert.Equal(0, DeviceApi2.Fetch(id, new byte[512]));
        long first = DeviceApi2.GetVersion();
        Assert.Equal(1, DeviceApi2.GetName(12345, ref name));
        Assert.Equal(first, DeviceApi2.GetVersion());

        // With no input report on its way, a read gives up at its timeout.
        var channel = new DeviceAccess.DeviceChannel(@"\\?\hid#vid_0925&pid_a821#7&1a2b3c4d&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", 1);
        var read = System.Threading.Tasks.Task.Run(() => channel.ExecuteCommand(new byte[530], 100));
        Assert.True(read.Wait(5000));
        Assert.Equal(1, read.Result);
    }

    [Fact]
    public void WrittenSectorsSegmentAndHeaderReadBack()
    {
        long id = FindDevice();
        byte[] read = new byte[512];
        Assert.Equal(0, DeviceApi2.WriteRaw(id, 3, Sector(0x33)));
        Assert.Equal(0, DeviceApi2.WriteRaw(id, 4, Sector(0x44)));
        Assert.Equal(0, DeviceApi2.ReadRaw(id, 3, read));
        Assert.Equal(Sector(0x33), read);
        Assert.Equal(0, DeviceApi2.ReadRaw(id, 4, read));
        Assert.Equal(Sector(0x44), read);
        Assert.Equal(1, DeviceApi2.ReadRaw(id, 1000, read));
        Assert.Equal(0, DeviceApi2.WriteSegment(id, 7, Sector(0x55)));
        Assert.Equal(0, DeviceApi2.Fetch(id, read));
        Assert.Equal(Sector(0x55), read);
        Assert.Equal(0, DeviceApi2.WriteHeader(id, 1, Sector(0x66)));
        Assert.Equal(0, DeviceApi2.Identify(id, read));
        Assert.Equal(Sector(0x66), read);
    }

    [Fact]
    public void DigestAuthenticatesAndModeGuardsWrites()
    {
        long id = FindDevice();
        int error = 0;
        Assert.Equal(1, DeviceApi2.SetMode(id, 1));
        Assert.Equal(1, DeviceApi2.ComputeDigest(id, 1, 2, 3, 4, ref error));
        Assert.Equal(0x6300, error);
        Assert.Equal(0, DeviceApi2.ComputeDigest(id, 0, 0, 0, 0, ref error));
        Assert.Equal(0x9000, error);
        Assert.Equal(0, DeviceApi2.SetMode(id, 1));
        Assert.Equal(1, DeviceApi2.WriteRaw(id, 2, Sector(1)));
        Assert.Equal(0, DeviceApi2.SetMode(id, 0));
        Assert.Equal(0, DeviceApi2.WriteRaw(id, 2, Sector(1)));
    }

    [Fact]
    public void SectorsEncipherAndDecipherBackWithTheReturnCodesOfTheComments()
    {
        long id = FindDevice();
        byte[] iv = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
        byte[] original = Enumerable.Range(0, 1032).Select(i => (byte)(i * 7)).ToArray();
        byte[] data = (byte[])original.Clone();
        Assert.Equal(0, DeviceApi2.WriteSectors(id, iv, data));
        Assert.NotEqual(original, data);
        Assert.Equal(0, DeviceApi2.ReadSectors(id, iv, data));
        Assert.Equal(original, data);
        Assert.Equal(1, DeviceApi2.WriteSectors(id, iv, new byte[7]));
        Assert.Equal(2, DeviceApi2.WriteSectors(12345, iv, new byte[8]));
        Assert.Equal(2, DeviceApi2.ReadSectors(id, new byte[3], new byte[8]));
    }

    [Fact]
    public void ReleaseDropsTheDevice()
    {
        long id = FindDevice();
        string name = null;
        Assert.Equal(0, DeviceApi2.Release(id));
        Assert.Equal(1, DeviceApi2.GetName(id, ref name));
        Assert.Equal(1, DeviceApi2.Release(id));
    }

    [Fact]
    public void TlvRecordSwitchesToTheTwoByteLengthAbove255()
    {
        var shortRecord = new TlvRecord(1, 0, 0, 1);
        shortRecord.SetPayload(new byte[255], 0);
        byte[] encoded = shortRecord.Encode();
        Assert.Equal(4 + 1 + 255, encoded.Length);
        Assert.Equal(255, encoded[4]);

        var longRecord = new TlvRecord(1, 0, 0, 1);
        longRecord.SetPayload(new byte[256], 0);
        encoded = longRecord.Encode();
        Assert.Equal(4 + 3 + 256, encoded.Length);
        Assert.Equal(new byte[] { 0, 1, 0 }, encoded.Skip(4).Take(3).ToArray());
        Assert.Equal(256, longRecord.GetPayloadLength());

        var valueOnly = new TlvRecord(1, 0, 0, 1);
        valueOnly.SetPayload(null, 300);
        Assert.Equal(new byte[] { 1, 0, 0, 1, 0, 1, 44 }, valueOnly.Encode());
    }

    [Fact]
    public void FrameCodecRejectsAFrameThatIsNot530Bytes()
    {
        Assert.Equal(1, new FrameCodec().ParseFrame(new byte[529], new byte[8]));
        Assert.Equal(2, new FrameCodec().ParseFrame(new byte[530], new byte[7]));
    }
}

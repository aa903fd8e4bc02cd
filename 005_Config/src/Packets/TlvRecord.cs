using Packets;
using System;

namespace Packets
{
	internal class TlvRecord
	{
		byte cmd;  //Cmd
		byte flag;   //Flag
		byte seq;  //Seq
		byte version;  //Version
		byte payloadLengthShort;
		byte payloadLengthHigh;
		byte payloadLengthLow;
		byte[] payload;
		byte valueLengthShort;
		byte valueLengthHigh;
		byte valueLengthLow;
		byte[] headerReserved;
		byte[] trailerReserved;

		public TlvRecord(byte cmd, byte flag, byte seq, byte version)
		{
			headerReserved = new byte[2];
			trailerReserved = new byte[2];
			this.cmd = cmd;
			this.flag = flag;
			this.seq = seq;
			this.version = version;
		}

		/// <summary>
		/// Lengths up to 255 go in the one-byte field. Larger ones set that field to 0 and use the
		/// high and low bytes instead, and the value length follows the same rule. Always returns
		/// 0.
		/// </summary>
		internal long SetPayload(byte[] data, short valueLength)
		{
			short s = 0;
			if (data != null)
			{
				s = (short)data.Length;
			}
			if (s > 255)
			{
				this.payloadLengthShort = 0;
				this.payloadLengthHigh = ByteUtil.ByteConverter.GetHighByte(s);
				this.payloadLengthLow = ByteUtil.ByteConverter.GetLowByte(s);
			}
			else
			{
				this.payloadLengthShort = ByteUtil.ByteConverter.GetLowByte(s);
			}
			if (s > 0)
			{
				this.payload = new byte[s];
				ByteUtil.ByteConverter.CopyBytes(this.payload, data);
			}
			if (valueLength > 255)
			{
				this.valueLengthShort = 0;
				this.valueLengthHigh = ByteUtil.ByteConverter.GetHighByte(valueLength);
				this.valueLengthLow = ByteUtil.ByteConverter.GetLowByte(valueLength);
			}
			else
			{
				this.valueLengthShort = ByteUtil.ByteConverter.GetLowByte(valueLength);
			}

			return 0;
		}

		internal long GetPayloadLength()
		{
			short s = this.payloadLengthShort;
			// A zero one-byte field means the length is held in the two-byte form.
			if (s == 0)
			{
				s = ByteUtil.ByteConverter.MakeWord(this.payloadLengthLow, this.payloadLengthHigh);
			}
			return s;
		}

		internal long GetValueLength()
		{
			short r = this.valueLengthShort;
			if (r == 0)
			{
				r = ByteUtil.ByteConverter.MakeWord(this.valueLengthLow, this.valueLengthHigh);
			}
			return r;
		}

		/// <summary>
		/// Must match the layout Encode writes. A 300-byte payload gives 4+3+300 = 307, and a
		/// 10-byte one gives 4+1+10 = 15.
		/// </summary>
		internal long GetEncodedSize()
		{
			long q = 4;
			long r = this.GetPayloadLength();
			long s = this.GetValueLength();
			if (r > 255)
			{
				q += 3;
				q += r;
			}
			else if (r > 0)
			{
				q += 1;
				q += r;
			}
			else if (s > 0)
			{
				if (s > 255)
				{
					q += 3;
				}
				else
				{
					q += 1;
				}
			}

			return q;
		}

		internal byte[] Encode()
		{
			long q = 0;
			long r = this.GetEncodedSize();
			long s = this.GetPayloadLength();
			long t = this.GetValueLength();
			byte[] u = new byte[r];

			u[q++] = this.cmd;
			u[q++] = this.flag;
			u[q++] = this.seq;
			u[q++] = this.version;
			// The payload takes precedence, so the value length is written only when there is no
			// payload.
			if (s > 0)
			{
				u[q++] = this.payloadLengthShort;
				if (this.payloadLengthShort == 0)
				{
					u[q++] = this.payloadLengthHigh;
					u[q++] = this.payloadLengthLow;
				}
				ByteUtil.ByteConverter.CopyBytesAt(u, q, this.payload, 0, s);
				q += s;
			}
			else if (s == 0 && t > 0)
			{
				u[q++] = this.valueLengthShort;
				if (t > 255)
				{
					u[q++] = this.valueLengthHigh;
					u[q++] = this.valueLengthLow;
				}
			}
			return u;
		}

	}
}

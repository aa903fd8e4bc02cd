/*
 * Serializes one command record as a four-byte header (cmd, flag, seq, version) followed by an
 * optional length field and payload. The constructor fills the header, SetPayload stores the
 * lengths, and Encode sizes its buffer with GetEncodedSize. Lengths up to 255 take one byte;
 * longer ones take a zero marker byte plus high and low bytes. Without SetPayload, Encode emits
 * only the header.
 */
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
		/// A null or empty array gives length 0 and leaves payload unset; the value length is
		/// stored in the same one-byte or three-byte form as the payload length.
		/// </summary>
		internal long SetPayload(byte[] data, short valueLength)
		{
			short length = 0;
			if (data != null)
			{
				length = (short)data.Length;
			}
			if (length > 255)
			{
				this.payloadLengthShort = 0;
				this.payloadLengthHigh = ByteUtil.ByteConverter.GetHighByte(length);
				this.payloadLengthLow = ByteUtil.ByteConverter.GetLowByte(length);
			}
			else
			{
				this.payloadLengthShort = ByteUtil.ByteConverter.GetLowByte(length);
			}
			if (length > 0)
			{
				this.payload = new byte[length];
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
			// A zero short byte marks the long form, so the length is rebuilt from the low and
			// high bytes.
			short length = this.payloadLengthShort;
			if (length == 0)
			{
				length = ByteUtil.ByteConverter.MakeWord(this.payloadLengthLow, this.payloadLengthHigh);
			}
			return length;
		}

		internal long GetValueLength()
		{
			short length = this.valueLengthShort;
			if (length == 0)
			{
				length = ByteUtil.ByteConverter.MakeWord(this.valueLengthLow, this.valueLengthHigh);
			}
			return length;
		}

		internal long GetEncodedSize()
		{
			// For example, a 300-byte payload gives 4 + 3 + 300 = 307 bytes and a 10-byte payload
			// gives 4 + 1 + 10 = 15; with no payload, a value length of 20 gives 4 + 1 = 5.
			long size = 4;
			long payloadLength = this.GetPayloadLength();
			long valueLength = this.GetValueLength();
			if (payloadLength > 255)
			{
				size += 3;
				size += payloadLength;
			}
			else if (payloadLength > 0)
			{
				size += 1;
				size += payloadLength;
			}
			else if (valueLength > 0)
			{
				if (valueLength > 255)
				{
					size += 3;
				}
				else
				{
					size += 1;
				}
			}

			return size;
		}

		internal byte[] Encode()
		{
			long index = 0;
			long size = this.GetEncodedSize();
			long payloadLength = this.GetPayloadLength();
			long valueLength = this.GetValueLength();
			byte[] encoded = new byte[size];

			encoded[index++] = this.cmd;
			encoded[index++] = this.flag;
			encoded[index++] = this.seq;
			encoded[index++] = this.version;
			// The payload takes precedence: the value length is written only when there is no
			// payload, and then only its length field, with no value bytes.
			if (payloadLength > 0)
			{
				encoded[index++] = this.payloadLengthShort;
				if (this.payloadLengthShort == 0)
				{
					encoded[index++] = this.payloadLengthHigh;
					encoded[index++] = this.payloadLengthLow;
				}
				ByteUtil.ByteConverter.CopyBytesAt(encoded, index, this.payload, 0, payloadLength);
				index += payloadLength;
			}
			else if (payloadLength == 0 && valueLength > 0)
			{
				encoded[index++] = this.valueLengthShort;
				if (valueLength > 255)
				{
					encoded[index++] = this.valueLengthHigh;
					encoded[index++] = this.valueLengthLow;
				}
			}
			return encoded;
		}

	}
}

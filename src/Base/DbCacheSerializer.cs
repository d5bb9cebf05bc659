/*
 * Encodes single values into a tagged binary format for the query cache file and decodes them
 * back. Write emits a one-byte kind tag and then a payload through BinaryWriter, and it recurses
 * for string and object arrays. Read takes the tag and rebuilds the value, recursing the same way.
 * The two switches must stay in step: each kind's payload has to be read in exactly the order and
 * width it was written, or every later value in the stream is misread. Types without their own
 * case are stored as invariant-culture strings and come back as strings.
 */
using System;
using System.Globalization;
using System.IO;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base
{
    internal static class DbCacheSerializer
    {
        /// <summary>
        /// Each member's position fixes the byte stored in cache files, starting at 1. Inserting or
        /// reordering members changes the meaning of files already written, while appending at the
        /// end keeps them readable. A zero byte matches no member, so Read throws on it.
        /// </summary>
        private enum ValueKind : byte
        {
            Null = 1,
            DbNull,
            String,
            Boolean,
            Char,
            Byte,
            SByte,
            Int16,
            UInt16,
            Int32,
            UInt32,
            Int64,
            UInt64,
            Single,
            Double,
            Decimal,
            DateTime,
            DateTimeOffset,
            TimeSpan,
            Guid,
            ByteArray,
            StringArray,
            ObjectArray
        }

        public static void Write(BinaryWriter writer, object value)
        {
            switch (value)
            {
                // Null and DBNull get separate tags, so a cached row keeps the difference between
                // a missing reference and a database NULL.
                case null:
                    writer.Write((byte)ValueKind.Null);
                    break;
                case DBNull _:
                    writer.Write((byte)ValueKind.DbNull);
                    break;
                // BinaryWriter stores the string with a length prefix, which ReadString uses to
                // know where it ends.
                case string text:
                    writer.Write((byte)ValueKind.String);
                    writer.Write(text);
                    break;
                case bool flag:
                    writer.Write((byte)ValueKind.Boolean);
                    writer.Write(flag);
                    break;
                // The char is stored as a four-byte int rather than through the char overload,
                // which goes through the writer's text encoding and varies in width. Read casts
                // the int back.
                case char character:
                    writer.Write((byte)ValueKind.Char);
                    writer.Write((int)character);
                    break;
                case byte number:
                    writer.Write((byte)ValueKind.Byte);
                    writer.Write(number);
                    break;
                case sbyte number:
                    writer.Write((byte)ValueKind.SByte);
                    writer.Write(number);
                    break;
                case short number:
                    writer.Write((byte)ValueKind.Int16);
                    writer.Write(number);
                    break;
                case ushort number:
                    writer.Write((byte)ValueKind.UInt16);
                    writer.Write(number);
                    break;
                case int number:
                    writer.Write((byte)ValueKind.Int32);
                    writer.Write(number);
                    break;
                case uint number:
                    writer.Write((byte)ValueKind.UInt32);
                    writer.Write(number);
                    break;
                case long number:
                    writer.Write((byte)ValueKind.Int64);
                    writer.Write(number);
                    break;
                case ulong number:
                    writer.Write((byte)ValueKind.UInt64);
                    writer.Write(number);
                    break;
                case float number:
                    writer.Write((byte)ValueKind.Single);
                    writer.Write(number);
                    break;
                case double number:
                    writer.Write((byte)ValueKind.Double);
                    writer.Write(number);
                    break;
                case decimal number:
                    writer.Write((byte)ValueKind.Decimal);
                    writer.Write(number);
                    break;
                // ToBinary packs the Kind (Utc, Local or Unspecified) into the 64-bit value, so
                // FromBinary restores both the time and its Kind.
                case DateTime date:
                    writer.Write((byte)ValueKind.DateTime);
                    writer.Write(date.ToBinary());
                    break;
                // Two longs are written: the clock-time ticks and then the offset ticks. For
                // example, a +02:00 offset is stored as 72,000,000,000 ticks.
                case DateTimeOffset dateOffset:
                    writer.Write((byte)ValueKind.DateTimeOffset);
                    writer.Write(dateOffset.Ticks);
                    writer.Write(dateOffset.Offset.Ticks);
                    break;
                case TimeSpan span:
                    writer.Write((byte)ValueKind.TimeSpan);
                    writer.Write(span.Ticks);
                    break;
                // A Guid is always 16 bytes, so no length prefix is written and Read takes exactly
                // 16.
                case Guid guid:
                    writer.Write((byte)ValueKind.Guid);
                    writer.Write(guid.ToByteArray());
                    break;
                // The Int32 length tells Read how many raw bytes to take.
                case byte[] bytes:
                    writer.Write((byte)ValueKind.ByteArray);
                    writer.Write(bytes.Length);
                    writer.Write(bytes);
                    break;
                // This case must stay ahead of the object[] case, because array covariance lets a
                // string[] match object[] and it would otherwise be tagged ObjectArray. Each
                // element goes through Write with its own tag, so null elements survive.
                case string[] strings:
                    writer.Write((byte)ValueKind.StringArray);
                    writer.Write(strings.Length);
                    foreach (var item in strings)
                        Write(writer, item);
                    break;
                // Cached rows travel through this case. Elements may be any kind, including nested
                // arrays, which recurse.
                case object[] values:
                    writer.Write((byte)ValueKind.ObjectArray);
                    writer.Write(values.Length);
                    foreach (var item in values)
                        Write(writer, item);
                    break;
                // Any other type loses its identity here: it is written as its invariant-culture
                // string and read back as a string. A null from Convert.ToString becomes an empty
                // string.
                default:
                    writer.Write((byte)ValueKind.String);
                    writer.Write(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Reads one tag byte and then exactly the payload that Write produced for that kind. An
        /// unknown tag throws InvalidDataException, and a stream that ends in the middle of a value
        /// throws EndOfStreamException from the reader.
        /// </summary>
        public static object Read(BinaryReader reader)
        {
            var kind = (ValueKind)reader.ReadByte();
            switch (kind)
            {
                case ValueKind.Null:
                    return null;
                case ValueKind.DbNull:
                    return DBNull.Value;
                case ValueKind.String:
                    return reader.ReadString();
                case ValueKind.Boolean:
                    return reader.ReadBoolean();
                case ValueKind.Char:
                    return (char)reader.ReadInt32();
                case ValueKind.Byte:
                    return reader.ReadByte();
                case ValueKind.SByte:
                    return reader.ReadSByte();
                case ValueKind.Int16:
                    return reader.ReadInt16();
                case ValueKind.UInt16:
                    return reader.ReadUInt16();
                case ValueKind.Int32:
                    return reader.ReadInt32();
                case ValueKind.UInt32:
                    return reader.ReadUInt32();
                case ValueKind.Int64:
                    return reader.ReadInt64();
                case ValueKind.UInt64:
                    return reader.ReadUInt64();
                case ValueKind.Single:
                    return reader.ReadSingle();
                case ValueKind.Double:
                    return reader.ReadDouble();
                case ValueKind.Decimal:
                    return reader.ReadDecimal();
                case ValueKind.DateTime:
                    return DateTime.FromBinary(reader.ReadInt64());
                case ValueKind.DateTimeOffset:
                    var ticks = reader.ReadInt64();
                    // The clock ticks are read before the offset ticks, matching the order Write
                    // used.
                    return new DateTimeOffset(ticks, TimeSpan.FromTicks(reader.ReadInt64()));
                case ValueKind.TimeSpan:
                    return TimeSpan.FromTicks(reader.ReadInt64());
                case ValueKind.Guid:
                    return new Guid(reader.ReadBytes(16));
                case ValueKind.ByteArray:
                    // The length is checked against the remaining bytes before ReadBytes
                    // allocates.
                    return reader.ReadBytes(ReadLength(reader));
                case ValueKind.StringArray:
                    var strings = new string[ReadLength(reader)];
                    for (var i = 0; i < strings.Length; i++)
                        strings[i] = Read(reader) as string;
                    return strings;
                case ValueKind.ObjectArray:
                    var values = new object[ReadLength(reader)];
                    for (var i = 0; i < values.Length; i++)
                        values[i] = Read(reader);
                    return values;
                default:
                    throw new InvalidDataException("Unknown value kind in cache file.");
            }
        }

        /// <summary>
        /// Rejects a negative count, or one larger than the bytes left in the stream, so a damaged
        /// file throws InvalidDataException instead of allocating a huge array. Every array element
        /// takes at least one byte, so a genuine count never exceeds that bound. For example, with
        /// 10 bytes left, a count of 11 fails. Reading Length and Position requires a seekable
        /// stream.
        /// </summary>
        private static int ReadLength(BinaryReader reader)
        {
            var length = reader.ReadInt32();
            var stream = reader.BaseStream;
            if (length < 0 || length > stream.Length - stream.Position)
                throw new InvalidDataException("Invalid length in cache file.");
            return length;
        }
    }
}

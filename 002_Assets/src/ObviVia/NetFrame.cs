/*
 * Encodes outgoing messages into length-prefixed frames and splits incoming bytes back into
 * frames. Pack writes the length, protocol and Req/Res flag ahead of the body; Reader keeps a
 * growing buffer across Feed calls, returns every complete frame it holds and keeps any trailing
 * partial frame for the next call.
 */
using System;
using System.Collections.Generic;

namespace ObviVia
{
    // 网络包格式 (大端):
    //   4 字节 长度 (后面所有字节的长度 = 5 + 消息体长度)
    //   4 字节 协议号 (pb.PROTOCOL)
    //   1 字节 类型 (0 = 请求 Req, 1 = 回复 Res)
    //   消息体 (protobuf)
    public class NetFrame
    {
        public const int HEAD_SIZE = 4;
        public const int MAX_FRAME_SIZE = 16 * 1024 * 1024;

        public int Protocol;
        public bool IsResponse;
        public byte[] Body;

        public NetFrame(int protocol, bool isResponse, byte[] body)
        {
            Protocol = protocol;
            IsResponse = isResponse;
            Body = body ?? new byte[0];
        }

        public byte[] Pack()
        {
            // The length excludes its own four bytes, e.g. a 10-byte body gives length 15 and a
            // 19-byte array.
            int length = 5 + Body.Length;
            byte[] data = new byte[HEAD_SIZE + length];
            WriteInt(data, 0, length);
            WriteInt(data, 4, Protocol);
            data[8] = (byte)(IsResponse ? 1 : 0);
            Buffer.BlockCopy(Body, 0, data, 9, Body.Length);
            return data;
        }

        static void WriteInt(byte[] data, int offset, int value)
        {
            // Big-endian: the most significant byte goes first.
            data[offset] = (byte)(value >> 24);
            data[offset + 1] = (byte)(value >> 16);
            data[offset + 2] = (byte)(value >> 8);
            data[offset + 3] = (byte)value;
        }

        static int ReadInt(byte[] data, int offset)
        {
            // A first byte of 0x80 or above yields a negative int, which Feed rejects as a length
            // below 5.
            return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
        }

        // 把收到的字节流切成完整的包; 不完整的部分留到下次
        public class Reader
        {
            byte[] m_buffer = new byte[4096];
            int m_count = 0;

            public List<NetFrame> Feed(byte[] data, int offset, int count)
            {
                if (m_count + count > m_buffer.Length)
                {
                    // Grows to at least double, e.g. 4000 held plus 200 new in a 4096 buffer gives
                    // 8192; a single larger chunk grows it to exactly what it needs.
                    byte[] bigger = new byte[Math.Max(m_buffer.Length * 2, m_count + count)];
                    Buffer.BlockCopy(m_buffer, 0, bigger, 0, m_count);
                    m_buffer = bigger;
                }
                Buffer.BlockCopy(data, offset, m_buffer, m_count, count);
                m_count += count;

                List<NetFrame> frames = new List<NetFrame>();
                int pos = 0;
                while (m_count - pos >= HEAD_SIZE)
                {
                    int length = ReadInt(m_buffer, pos);
                    // Checked before waiting for the body, so a corrupt header throws at once
                    // instead of waiting for up to 16 MiB that may never arrive.
                    if (length < 5 || length > MAX_FRAME_SIZE)
                    {
                        throw new System.IO.InvalidDataException("bad frame length " + length);
                    }
                    // Body not fully here yet: stop and leave this frame buffered.
                    if (m_count - pos - HEAD_SIZE < length)
                    {
                        break;
                    }
                    byte[] body = new byte[length - 5];
                    Buffer.BlockCopy(m_buffer, pos + 9, body, 0, body.Length);
                    frames.Add(new NetFrame(ReadInt(m_buffer, pos + 4), m_buffer[pos + 8] != 0, body));
                    pos += HEAD_SIZE + length;
                }
                if (pos > 0)
                {
                    // Moves the unread tail to the front so the next Feed appends right after it.
                    Buffer.BlockCopy(m_buffer, pos, m_buffer, 0, m_count - pos);
                    m_count -= pos;
                }
                return frames;
            }

            public void Reset()
            {
                // Discards any partial frame; when the byte stream restarts, leftover bytes would
                // otherwise be read as the start of the next frame.
                m_count = 0;
            }
        }
    }
}

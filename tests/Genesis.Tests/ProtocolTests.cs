/*
 * Checks that PG_Hdlr.R_handleIncoming rebuilds register-read replies from bytes that may arrive
 * over several calls. A valid reply stores its value in regFile; a rejected one reports its reason
 * through the except code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

using ProtocolGenesis;

namespace Genesis.Tests
{
    public class ProtocolTests
    {
        static byte[] ReadRegResponse(UInt16 reg, UInt16 val)
        {
            // The first eight bytes are: sync, length 10 in two bytes, type, then register and
            // value little-endian. They are followed by their 16-bit sum, low byte first.
            byte[] pac = { 0xAA, 10, 0, PG_Hdlr.GEN_PAC_TYPE__READ_REG_RESP, (byte)reg, (byte)(reg >> 8), (byte)val, (byte)(val >> 8), 0, 0 };
            UInt16 sum = (UInt16)pac.Take(8).Sum(b => b);
            pac[8] = (byte)sum;
            pac[9] = (byte)(sum >> 8);
            return pac;
        }

        static bool Handle(IEnumerable<byte> bytes, ref UInt16 except)
        {
            // Each call gets a fresh queue, so a half-received packet is held inside PG_Hdlr
            // between calls.
            Queue<byte> byteQ = new Queue<byte>(bytes);
            return PG_Hdlr.R_handleIncoming(ref byteQ, ref except);
        }

        [Fact]
        public void Receive_WaitsForAPacketInParts_AndDropsBadChecksumOrMissingSync()
        {
            UInt16 except = 0;
            PG_Hdlr.Init();
            PG_Hdlr.R_clearInput();
            byte[] pac = ReadRegResponse(12, 0x1234);

            Assert.False(Handle(pac.Take(5), ref except));
            Assert.Equal(PG_Hdlr.RECV_EXCEPTION__SHORT, except);
            Assert.True(Handle(pac.Skip(5), ref except));
            Assert.Equal(0x1234, PG_Hdlr.regFile[12]);

            pac = ReadRegResponse(12, 0x0042);
            // Bumping the sum's high byte makes the check fail, so register 12 keeps 0x1234.
            pac[9]++;
            Assert.False(Handle(pac, ref except));
            Assert.Equal(PG_Hdlr.RECV_EXCEPTION__CHECKSUM, except);
            Assert.Equal(0x1234, PG_Hdlr.regFile[12]);

            // One junk byte before the sync makes the whole call fail with NO_SYNC.
            Assert.False(Handle(new byte[] { 0x00 }.Concat(ReadRegResponse(12, 0x0042)), ref except));
            Assert.Equal(PG_Hdlr.RECV_EXCEPTION__NO_SYNC, except);

            Assert.True(Handle(ReadRegResponse(12, 0x0042), ref except));
            Assert.Equal(0x0042, PG_Hdlr.regFile[12]);

            // after junk, a packet whose first part ends with the low length byte
            Assert.False(Handle(new byte[] { 0x00, 0x00, 0x01 }, ref except));
            pac = ReadRegResponse(12, 0x0077);
            // Only the sync and low length bytes arrive, so the length is still unknown.
            Assert.False(Handle(pac.Take(2), ref except));
            Assert.Equal(PG_Hdlr.RECV_EXCEPTION__SHORT, except);
            Assert.True(Handle(pac.Skip(2), ref except));
            Assert.Equal(0x0077, PG_Hdlr.regFile[12]);
        }
    }
}

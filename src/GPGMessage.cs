/*
 * Holds a byte list, protocol version, message counter and ID as private fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


class GPGMessage
{
    private List<byte> message;

    private Int16 protocolVersion;
    private Int32 messageCounter;
    private Int16 messageID;
}

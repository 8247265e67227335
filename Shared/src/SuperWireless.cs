/*
 * Serializable subclass of OnePortWirelessFR that declares no members of its own.
 */
using System;
using Shared;

namespace Shared
{
    [Serializable]
    public class SuperWireless:OnePortWirelessFR
    {
        
    }
}

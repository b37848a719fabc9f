/*
 * Bit flags naming kinds of resource; each member is its own bit, so one value can combine
 * several, e.g. Time | Money is 6.
 */
using System;

namespace gp
{
    [Flags]
    public enum ResourceType
    {
        None = 0,
        Time = 2,
        Money = 4,
        Prop_A = 8,
        Prop_B = 16,
        Prop_C = 32,
        Prop_D = 64,
        Good = 128,
        KNOWLEDGE = 256,
        ATTACK = 512,
        EXP = 1024,
        RANDOM_THING = 2048,
        Product = 4096,
        ENDING = 8192,
        CHAP_TARGET = 16384,
        RANDOM_THING_2 = 32768
    }
}

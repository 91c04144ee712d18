/*
 * Each of apni, apnj, apnm and apnn fetches a text with tex, sets fixed ints at byte offsets 24
 * and 20 and a zero byte at offset 4 of the caller's result buffer, then has rnv fill that buffer
 * from the text and returns the same pointer. apni and apnm use entry 13, apnj and apnn entry 14.
 * apnl passes a trimmed serial to aoev unchanged.
 */
#pragma warning disable CS0105
using std;

internal partial class Module
{
    public unsafe static z* apni(XSizeFixerRegModule* module, z* result)
    {
        z* text = tex(13u);
        *(int*)((long)result + 24) = 15;
        *(int*)((long)result + 20) = 0;
        *(sbyte*)((long)result + 4) = 0;
        rnv(result, text, 0u, uint.MaxValue);
        return result;
    }

    public unsafe static z* apnj(XSizeFixerRegModule* module, z* result)
    {
        z* text = tex(14u);
        *(int*)((long)result + 24) = 15;
        *(int*)((long)result + 20) = 0;
        *(sbyte*)((long)result + 4) = 0;
        rnv(result, text, 0u, uint.MaxValue);
        return result;
    }

    public unsafe static bool apnl(XSizeFixerTrialRegModule* module, z* trimmedNum)
    {
        return aoev(trimmedNum);
    }

    public unsafe static z* apnm(z* result)
    {
        z* text = tex(13u);
        *(int*)((long)result + 24) = 15;
        *(int*)((long)result + 20) = 0;
        *(sbyte*)((long)result + 4) = 0;
        rnv(result, text, 0u, uint.MaxValue);
        return result;
    }

    public unsafe static z* apnn(z* result)
    {
        z* text = tex(14u);
        *(int*)((long)result + 24) = 15;
        *(int*)((long)result + 20) = 0;
        *(sbyte*)((long)result + 4) = 0;
        rnv(result, text, 0u, uint.MaxValue);
        return result;
    }
}

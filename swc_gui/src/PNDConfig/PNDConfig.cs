/*
 * Defines five enums that map letter names to fixed integers. Values repeat within each enum, and
 * Enum.GetValues returns members sorted by value rather than in declaration order.
 */
namespace swc_gui.PNDConfig
{
    /// <summary>
    /// C, D and E all equal 20, so ToString on any of them may return any of those three names.
    /// </summary>
    public enum FUND
    {
        A = 13,
        B = 4,
        C = 20,
        D = 20,
        E = 20
    }

    public enum PND1
    {
        A = 2,
        B = 13,
        C = 10,
        D = 4,
        E = 13,
        F = 10,
        G = 40,
        H = 80,
        I = 80,
        J = 150,
        K = 150,
        L = 5,
        M = 2,
        N = 4,
        O = 1,
        P = 8,
        Q = 3,
        R = 16,
        S = 16,
        T = 1
    }

    /// <summary>
    /// Equals PND1 through F, then inserts G = 15, and has 13, 13 where PND1 has 16, 16.
    /// </summary>
    public enum PND2
    {
        A = 2,
        B = 13,
        C = 10,
        D = 4,
        E = 13,
        F = 10,
        G = 15,
        H = 40,
        I = 80,
        J = 80,
        K = 150,
        L = 150,
        M = 5,
        N = 2,
        O = 4,
        P = 1,
        Q = 8,
        R = 3,
        S = 13,
        T = 13,
        U = 1
    }

    public enum PND3
    {
        A = 13,
        B = 13,
        C = 10,
        D = 5,
        E = 1,
        F = 3,
        G = 1,
        H = 1,
        I = 1,
        J = 4,
        K = 2,
        L = 13,
        M = 10,
        N = 6,
        O = 100,
        P = 160,
        Q = 160,
        R = 40,
        S = 100,
        T = 10,
        U = 10,
        V = 20,
        W = 3,
        X = 100,
        Y = 100,
        Z = 50,
        AA = 50,
        AB = 50,
        AC = 5,
        AD = 30,
        AE = 8,
        AF = 200,
        AG = 8,
        AH = 19,
        AI = 19,
        AJ = 1,
        AK = 80
    }

    /// <summary>
    /// Equals PND3 with one 160 fewer, so from Q on each member matches the PND3 member one letter
    /// later, e.g. Q = PND3.R = 40.
    /// </summary>
    public enum PND53
    {
        A = 13,
        B = 13,
        C = 10,
        D = 5,
        E = 1,
        F = 3,
        G = 1,
        H = 1,
        I = 1,
        J = 4,
        K = 2,
        L = 13,
        M = 10,
        N = 6,
        O = 100,
        P = 160,
        Q = 40,
        R = 100,
        S = 10,
        T = 10,
        U = 20,
        V = 3,
        W = 100,
        X = 100,
        Y = 50,
        Z = 50,
        AA = 50,
        AB = 5,
        AC = 30,
        AD = 8,
        AE = 200,
        AF = 8,
        AG = 19,
        AH = 19,
        AI = 1,
        AJ = 80
    }
}

/*
 * Simulates a Galton board. Each pass reads a peg-row count m and a ball count n, then drops every
 * ball through m left-or-right choices. It tallies how many balls land in each of the m+1 boxes,
 * finds the fullest box, and prints one text histogram row per box. All state lives in shared
 * static Primitive fields, which each pass of the endless outer loop resets before reuse.
 */
using Microsoft.SmallBasic.Library;

using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram
{ 
    private static Primitive m; 

    private static Primitive s; 

    private static Primitive hako; 

    private static Primitive max; 

    private static Primitive n; 

    private static Primitive b; 

    private static Primitive k; 

    private static Primitive i; 

    private static Primitive a; 

    private static Primitive u; 

    private static Primitive keta; 

    private static Primitive haba; 

    private static Primitive mm; 

    private static Primitive mark; 

    private static Primitive h; 

    internal static void _Main()
    { 
        SmallBasicApplication.BeginProgram(); 
        TextWindow.ForegroundColor = "white"; 
        TextWindow.WriteLine("二項分布シミュレーション"); 
        TextWindow.WriteLine(""); 
        while (true)
        { 
            TextWindow.Write("最下段の釘の数を入れてください "); 
            m = TextWindow.Read(); 
            // Clears boxes 0 through m so counts from the previous pass don't carry over; a board
            // with m peg rows has m+1 landing boxes.
            s = 0; 
            while (Primitive.ConvertToBoolean((s <= m)))
            { 
                hako = Primitive.SetArrayValue(0, hako, s); 
                s = s + 1; 
            } 

            // maxは１箇所に溜まる玉の最大数 
            max = 0; 
            TextWindow.Write("玉の数を入れてください"); 
            n = TextWindow.Read(); 
            TextWindow.WriteLine(""); 
            // With n at zero or below, no ball is dropped, and every box prints a count of 0 with
            // no marks.
            for (b = 1; Primitive.ConvertToBoolean(b <= n); b += 1)
            { 
                // 玉１個１個の落下位置を、シミュレーション 
                k = 0; 
                // k counts right turns across the m rows, so it always ends between 0 and m and
                // indexes a valid box; e.g. with m = 3 and turns R, L, R, the ball lands in box 2.
                for (i = 1; Primitive.ConvertToBoolean(i <= m); i += 1)
                { 
                    // 下の階に降るとき左を選ぶか右を選ぶか 
                    // ５０％の確率でランダムに選択します 
                    a = Math.GetRandomNumber(2); 
                    // GetRandomNumber(2) returns 1 or 2 with equal chance, so only 2 counts as a
                    // right turn, giving a binomial(m, 1/2) landing position.
                    if (Primitive.ConvertToBoolean(a == 2))
                    { 
                        // 右を選んだら Ｋを１増やし、振り分け先を調整 
                        k = k + 1; 
                    } 

                } 

                // 玉が箱に収まったら、その箱を１増やします 
                hako = Primitive.SetArrayValue(Primitive.GetArrayValue(hako, k) + 1, hako, k); 
            } 

            // max must be the largest box count before drawing, because the scaling test and ratio
            // below depend on it.
            u = 0; 
            while (Primitive.ConvertToBoolean((u <= m)))
            { 
                // maxよりも、いま調べている箱の値が大きければ、maxはここの値になります 
                if (Primitive.ConvertToBoolean((max < Primitive.GetArrayValue(hako, u))))
                { 
                    max = Primitive.GetArrayValue(hako, u); 
                } 

                u = u + 1; 
            } 

            TextWindow.WriteLine("        度数　　O ･･･ 玉の数　　 D ･･･ まとめた数 "); 
            for (s = 0; Primitive.ConvertToBoolean(s <= m); s += 1)
            { 
                // 箱の番号が２桁か１桁かで、多少の調整を行います 
                if (Primitive.ConvertToBoolean((s < 10)))
                { 
                    // The extra space keeps one-digit box numbers as wide as two-digit ones.
                    keta = "箱( "; 
                } 
                else
                { 
                    keta = "箱("; 
                } 

                // Left padding right-aligns counts in a five-character field; e.g. a count of 42
                // gets three spaces.
                if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(hako, s) >= 10000)))
                { 
                    haba = ""; 
                } 
                else if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(hako, s) >= 1000)))
                { 
                    haba = " "; 
                } 
                else if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(hako, s) >= 100)))
                { 
                    haba = "  "; 
                } 
                else if (Primitive.ConvertToBoolean((Primitive.GetArrayValue(hako, s) >= 10)))
                { 
                    haba = "   "; 
                } 
                else
                { 
                    haba = "    "; 
                } 

                TextWindow.Write(keta + s + ") "); 
                // 調整した間隔に、箱に入っている玉の数を記載します 
                TextWindow.Write(haba + Primitive.GetArrayValue(hako, s) + " "); 
                // mmをマークの量と考え、それだけマークを入れます。 
                mm = Primitive.GetArrayValue(hako, s); 
                if (Primitive.ConvertToBoolean((max > 50)))
                { 
                    // もし50を超えていたら、50の分布全体になるようにmmを調整し 
                    // 横幅の制限を行い、使用する記号を水色にします 
                    mm = mm / max * 100 / 2; 
                    TextWindow.ForegroundColor = "cyan"; 
                    mark = "D"; 
                } 
                else
                { 
                    // ５０を超えていなければ、黄色い文字で、本来のの分布を行います。 
                    TextWindow.ForegroundColor = "yellow"; 
                    mark = "O"; 
                } 

                // A fractional mm such as 12.5 prints 12 marks, since h only counts whole steps
                // while h <= mm.
                for (h = 1; Primitive.ConvertToBoolean(h <= mm); h += 1)
                { 
                    TextWindow.Write(mark); 
                } 

                TextWindow.WriteLine(""); 
                // 使用している記号の色を元に戻します 
                TextWindow.ForegroundColor = "white"; 
            } 

            // ただの間隔 
            TextWindow.WriteLine(""); 
        } 
    } 
}

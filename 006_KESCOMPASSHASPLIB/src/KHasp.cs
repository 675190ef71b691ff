/*
 * Decides whether a HASP protection key with the expected memory contents and date state is
 * attached, using the native haspvb32.dll through two P/Invoke entry points. HaspCheck is the
 * public entry. It runs Hasp_Main, which first asks the key whether it is present. It then tries
 * three password pairs to read a memory block and match it against a fixed text, and tries the
 * pairs again to read the stored date and the key's clock. The instance fields Service and p1 to
 * p4 are shared in/out registers for every native call, so each value must be read right after the
 * call that fills it.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace K_ESCOMPASS_HASP_LIB
{
  public class KHasp
  {
    // /***********************/
    // /* ハスプ・サービス番号*/
    // /***********************/
    public const int IS_HASP = 1;
    public const int GET_HASP_STATUS = 5;
    public const int READ_MEMO_BLOCK = 50;
    public const int GET_MEMO_DATE = 73;
    public const int READ_BYTE_TIME = 75;

    public const short max_int = 32767;

    public object ProgramNum;    //----- プログラムプロテクトル番号
    public short Service;        //----- サービス番号
    public short SeedCode = 0;   //----- シードコード
    //ハスプ設定値
    public const short LptNum = 0;        //  パラレル・ポート１
    public const short P1_Pass1 = 0;      // placeholder: HASP password
    public const short P1_Pass2 = 0;      // placeholder: HASP password
    public const short P1_Address = 0;   //* メモリブロック開始位置
    public const short P1_Len = 3; //* メモリのサビ出し量バイト数
    public const string P1_Mem = "KYRCV2"; /* メモリ上方 */
    public const short P2_Pass1 = 0;      // placeholder: HASP password
    public const short P2_Pass2 = 0;      // placeholder: HASP password
    public const short P2_Address = 8;   //* メモリブロック開始位置
    public const short P2_Len = 3; //* メモリのサビ出し量バイト数
    public const string P2_Mem = "KYFNV2"; /* メモリ上方 */
    public const short P3_Pass1 = 0;      // placeholder: HASP password
    public const short P3_Pass2 = 0;      // placeholder: HASP password
    public const short P3_Address = 16;   //* メモリブロック開始位置
    public const short P3_Len = 7; //* メモリのサビ出し量バイト数
    public const string P3_Mem = "KYCPV234567"; /* メモリ上方 */
    public const short P4_Pass1 = 0;      // placeholder: HASP password
    public const short P4_Pass2 = 0;      // placeholder: HASP password
    /// <summary>
    /// p1 to p4 carry inputs into hasp and receive its four results by reference. In the
    /// memory-block and date calls, p3 holds the status (0 on success). Each later call overwrites
    /// earlier values.
    /// </summary>
    public short p1;
    public short p2;
    public short p3;
    public short p4;
    /// <summary>
    /// Receives the raw block read by ReadHaspBlock in Hasp_Sub; only its text form is compared.
    /// </summary>
    public HBuff2 MemoHaspBuffer;
    /// <summary>
    /// Set to -1 before the date checks. Hasp_Sub1 replaces it with a day count when the stored
    /// date lies less than one month before the key's current date, and Hasp_Main passes only while
    /// it is still -1.
    /// </summary>
    public long Wkday;

    /// <summary>
    /// Eleven chars read back as one block; ToString joins them in field order so the result can be
    /// compared with the 11-character P3_Mem.
    /// </summary>
    public struct HBuff2
    {
      public char txt;
      public char txt2;
      public char txt3;
      public char txt4;
      public char txt5;
      public char txt6;
      public char txt7;
      public char txt8;
      public char txt9;
      public char txt10;
      public char txt11;
      public override string ToString()
      {
        return new string(new[] { txt, txt2, txt3, txt4, txt5, txt6, txt7, txt8, txt9, txt10, txt11 });
      }
    }

    /// <summary>
    /// Result of the last run of Hasp_Main: -1 before it runs, 0 when every check passed, 1
    /// otherwise.
    /// </summary>
    private int Hasp_Check;

    /// <summary>
    /// Single native entry that performs the service given by Service; the four ref arguments serve
    /// as both inputs and outputs.
    /// </summary>
    [DllImport("haspvb32.dll", EntryPoint = "hasp", ExactSpelling = true,
     CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern void hasp(short Service, short seed, short lpt, short pass1, short pass2, ref short retcode1, ref short retcode2, ref short retcode3, ref short retcode4);

    /// <summary>
    /// Fills buff for the given service and length; Hasp_Sub calls it right after a successful
    /// READ_MEMO_BLOCK call.
    /// </summary>
    [DllImport("haspvb32.dll", EntryPoint = "ReadHaspBlock", ExactSpelling = true,
     CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern void ReadHaspBlock(short Service, ref HBuff2 buff, short Length);

    /// <summary>
    /// Returns 0 only when Hasp_Main left Hasp_Check at 0, otherwise -1. Resetting Hasp_Check first
    /// keeps an earlier pass from carrying over.
    /// </summary>
    public int HaspCheck()
    {
      Hasp_Check = -1;
      try
      {
        Hasp_Main();
        if (Hasp_Check == 0)
        {
          return (0);
        }
        else
        {
          return (-1);
        }
      }
      catch (Exception ex)
      {
        // Any exception, such as the DLL failing to load, is reported as a missing key: the
        // message asks the user to connect the protection device and appends the exception text.
        MessageBox.Show("保護装置が接続されていません。保護装置を接続して下さい。" + "\r\n" + ex.Message);
        return (-1);
      }
    }

    private void Main()
    {
      Hasp_Check = -1;
      Hasp_Main();
    }

    /// <summary>
    /// Both checks short-circuit. The memory check stops at the first password pair that matches,
    /// and the date check stops at the first pair for which Hasp_Sub1 returns true. The date check
    /// tries the pairs in the order P1, P2, P3, unlike the memory check (P3, P1, P2).
    /// </summary>
    private void Hasp_Main()
    {
      // Check_Hasp returns p1 of the IS_HASP service; zero skips every other check and leaves
      // Hasp_Check at 1.
      if (Check_Hasp() != 0)
      {
        if (Hasp_Sub(P3_Pass1, P3_Pass2) ||
            Hasp_Sub(P1_Pass1, P1_Pass2) ||
            Hasp_Sub(P2_Pass1, P2_Pass2))
        {
          // Only a Hasp_Sub1 call that returns true can change this, and a true result that set a
          // day count still fails below.
          Wkday = -1;
          if (Hasp_Sub1(P1_Pass1, P1_Pass2) ||
              Hasp_Sub1(P2_Pass1, P2_Pass2) ||
              Hasp_Sub1(P3_Pass1, P3_Pass2))
          {
            if (Wkday == -1)
            {
              Hasp_Check = 0;
              return;
            }
          }
        }
      }
      // Every path that does not return above ends with Hasp_Check at 1.
      if (Hasp_Check != 1)
      {
        Hasp_Check = 1;
      }
    }

    /// <summary>
    /// Queries GET_HASP_STATUS with the P1 passwords; Rc is never changed, so the result is always
    /// 1.
    /// </summary>
    private int Is_MemoHASP()
    {
      int Rc = 1;
      Service = GET_HASP_STATUS;
      hasp(Service, SeedCode, LptNum, P1_Pass1, P1_Pass2, ref p1, ref p2, ref p3, ref p4);
      if (p2 == 3)
      {
        Debugger.Break();
      }
      return (Rc);
    }

    /// <summary>
    /// Reads the date stored on the key and the key's current date with the given passwords, and
    /// returns true when this pair is accepted. It returns true with no date comparison when the
    /// status is -29, which HaspErrType describes as a key that is not a TimeHASP. It also returns
    /// true when both clock bytes read as 00.
    /// </summary>
    private bool Hasp_Sub1(object wPass1, object wPass2)
    {
      string ExDate;
      string NowDate;
      bool Rc = false;
      long i;
      string sDate;
      string eDate;
      string[] Dates = new string[6];
      /*** 試用期間取得 ***/
      Service = GET_MEMO_DATE;
      hasp(Service, SeedCode, LptNum, Convert.ToInt16(wPass1), Convert.ToInt16(wPass2), ref p1, ref p2, ref p3, ref p4);
      if (p3 == 0)
      {
        // Day, month and two-digit year come back in p1, p2 and p4. For example, p4=24, p2=3 and
        // p1=9 give "2024/03/09". This is the same zero-padded shape Hasp_Sub31 builds, so the
        // ordinal comparison below orders the two dates correctly.
        ExDate = "20" + Strings.Format(p4, "00") + "/" + Strings.Format(p2, "00") + "/" + Strings.Format(p1, "00");
        Rc = true;
      }
      else
      {
        if (p3 == -29)
        {
          Rc = true;
        }
        else
        {
          HaspErrType(p3);
          Rc = false;
        }
        return (Rc);
      }
      /* 現在日付取得 */
      Service = READ_BYTE_TIME;
      // Reads the bytes at addresses 4 and 5 into Dates[4] and Dates[5]; the other slots stay
      // unused. The address goes in through p1 and the byte comes back in p2.
      i = 4;
      while (i <= 5)
      {
        p1 = (short)i;
        hasp(Service, SeedCode, LptNum, Convert.ToInt16(wPass1), Convert.ToInt16(wPass2), ref p1, ref p2, ref p3, ref p4);
        if (p3 == 0)
        {
          Dates[i] = Conversion.Hex(p2);
          // Pads to two hex digits, so a byte of 5 becomes "05" for Hasp_Sub31.
          Dates[i] = Strings.Right("00" + Dates[i], 2);
          Rc = true;
        }
        else
        {
          HaspErrType(p3);
          Rc = false;
          break;
        }
        i = i + 1;
      }
      if (!Rc) return (Rc);

      // 試用期限
      if ("00" == Dates[4] && "00" == Dates[5]) return (Rc);
      // Dates[4] is passed as the day code and Dates[5] as the year code.
      NowDate = Hasp_Sub31(Dates[4], Dates[5]);
      // A stored date later than the key's current date rejects this pair.
      if (string.CompareOrdinal(ExDate, NowDate) > 0) Rc = false;
      if (Rc == false) return (Rc);
      sDate = Conversions.ToString(Conversions.ToDate(ExDate));
      eDate = Conversions.ToString(Conversions.ToDate(NowDate));
      // If the stored date plus one month is still after the current date, Wkday receives the
      // absolute day difference; for example, 2024/03/09 and 2024/03/20 give 11. Rc stays true
      // either way.
      if (DateTime.Compare(DateAndTime.DateAdd("m", 1, sDate), Conversions.ToDate(eDate)) > 0)
      {
        Wkday = Math.Abs(DateAndTime.DateDiff("d", sDate, eDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        Rc = true;
      }

      return (Rc);
    }

    /// <summary>
    /// Decodes two hex byte strings into a yyyy/MM/dd string. The year is 2000 plus half the year
    /// code, and the code's lowest bit picks the half-year: even for months 1 to 6, odd for 7 to
    /// 12. Within that half, the range of the day code picks the month, each month spanning 0x20
    /// values, with the day taken as the offset. For example, B2 "30" and B1 "45" give year
    /// 2000+48/2=2024 (even); 0x45 is below 0x61, so month 2 and day 0x45-0x40=5, giving
    /// "2024/02/05".
    /// </summary>
    public string Hasp_Sub31(string B1, string B2)
    {
      string que;
      long tuki = 0;
      long nen;
      long hi = 0;
      long yearCode = Convert.ToInt64(B2, 16);
      long dayCode = Convert.ToInt64(B1, 16);
      nen = (yearCode / 2) + 2000;
      if ((yearCode % 2) == 0)
      {
        if (dayCode < 0x41)
        {
          tuki = 1;
          hi = dayCode - 0x20;
        }
        else if (dayCode < 0x61)
        {
          tuki = 2;
          hi = dayCode - 0x40;
        }
        else if (dayCode < 0x81)
        {
          tuki = 3;
          hi = dayCode - 0x60;
        }
        else if (dayCode < 0xA1)
        {
          tuki = 4;
          hi = dayCode - 0x80;
        }
        else if (dayCode < 0xC1)
        {
          tuki = 5;
          hi = dayCode - 0xA0;
        }
        else if (dayCode < 0xE1)
        {
          tuki = 6;
          hi = dayCode - 0xC0;
        }
        else
        {
          // Codes from 0xE1 up in an even year, and from 0xA1 to 0xE0 in an odd year, give month
          // 00 and day 00.
          tuki = 0;
        }
      }
      else
      {
        // In odd years, codes from 0xE1 mean month 7, and codes below 0x21 mean month 8 with the
        // code itself as the day.
        if (dayCode >= 0xE1)
        {
          tuki = 7;
          hi = dayCode - 0xE0;
        }
        else if (dayCode < 0x21)
        {
          tuki = 8;
          hi = dayCode;
        }
        else if (dayCode < 0x41)
        {
          tuki = 9;
          hi = dayCode - 0x20;
        }
        else if (dayCode < 0x61)
        {
          tuki = 10;
          hi = dayCode - 0x40;
        }
        else if (dayCode < 0x81)
        {
          tuki = 11;
          hi = dayCode - 0x60;
        }
        else if (dayCode < 0xA1)
        {
          tuki = 12;
          hi = dayCode - 0x80;
        }
        else
        {
          tuki = 0;
        }
      }
      que = Strings.Format(nen, "0000") + "/" + Strings.Format(tuki, "00") + "/" + Strings.Format(hi, "00");
      return (que);
    }

    /// <summary>
    /// Shows a critical message box describing a HASP status code. Code -28 returns without a
    /// message, and a code with no case shows a box with no text.
    /// </summary>
    public void HaspErrType(object CD)
    {
      string Xmsg = null;
      switch (Convert.ToInt32(CD))
      {
        case 0:
          Xmsg = "正常に処理されました";
          break;
        case -1:
          Xmsg = "タイムアウト。書き込み処理に失敗しました。";
          break;
        case -2:
          Xmsg = "アドレスが範囲外です。";
          break;
        case -3:
          Xmsg = "指定されたパスワードを持つＨＡＳＰキーが見つかりません。";
          break;
        case -4:
          Xmsg = "ＨＡＳＰキーは見つかりましたが、ＨＡＳＰメモリ・キーではありません。";
          break;
        case -5:
          Xmsg = "書き込み処理に失敗しました。";
          break;
        case -6:
          Xmsg = "パラレル・ポートは現在使用可能な状態にありません。";
          Xmsg += "\r" + "そのポートに接続されている他のデバイス（プリンタ";
          Xmsg += "\r" + "など）がアクティブになっています。少し待ってからＡＰＩ";
          Xmsg += "\r" + "コールを再試行してください。";
          break;
        case -7:
          Xmsg = "バッファのサイズが小さすぎます。このエラーが起きる";
          Xmsg += "\r" + "のは、バッファ・サイズの最小制限があるサービスのみ";
          Xmsg += "\r" + "です。";
          break;
        case -8:
          Xmsg = "ハードウェアは要求されたサービスをサポートしていません。";
          Xmsg += "\r" + "このサービスを実行するには、ＨＡＳＰ４キーが接続";
          Xmsg += "\r" + "されていることが必要です。";
          break;
        case -9:
          Xmsg = "無効なポインタ。サービスに渡されたポインタが無効です。";
          break;
        case -10:
          Xmsg = "アプリケーションが、Citrix Winframe または Windows ";
          Xmsg += "\r" + "Terminal Server 上でリモート画面を介して実行されて";
          Xmsg += "\r" + "いるため、キーへのアクセスが禁止されています（アプリ";
          Xmsg += "\r" + "ケーションはコンソール画面でのみ実行できます）。";
          break;
        case -11:
          Xmsg = "アプリケーションが、Citrix Winframe または Windows ";
          Xmsg += "\r" + "Terminal Server で実行されているため、キーへのアクセス";
          Xmsg += "\r" + "が禁止されています（コンソール画面で実行されて";
          Xmsg += "\r" + "いるかどうかを検出するには、Service Pack4+ が必要です）。";
          break;
        case -12:
          Xmsg = "サービスに渡されたパラメータが、無効または範囲外です。";
          break;
        case -13:
          Xmsg = "バージョンが一致しません。このエラー・メッセージは、";
          Xmsg += "\r" + "ドライバが古いため ＡＰＩが機能していないことを示して";
          Xmsg += "\r" + "います。ドライバをアップデートする必要があります。";
          Xmsg += "\r" + "これは、 Ｗｉｎ３２およびＷｉｎ６４アプリケーションの場合のみ";
          Xmsg += "\r" + "有効です。";
          break;
        case -100:
          Xmsg = "ＨＡＳＰデバイス・ドライバをオープンできません。";
          Xmsg += "\r" + "Ｗｉｎ３２アプリケーションの場合に該当します。";
          Xmsg += "\r" + "ＨＡＳＰデバイス・ドライバをインストールしてください。";
          break;
        case -110:
          Xmsg = "ＨＡＳＰデバイス・ドライバをオープンできません。";
          Xmsg += "\r" + "ＨＡＳＰデバイス・ドライブにアクセスするＤＯＳ、ＤＯＳ";
          Xmsg += "\r" + "エクステンダ、Ｗｉｎｄｏｗｓアプリケーションの場合に該当";
          Xmsg += "\r" + "します。";
          Xmsg += "\r" + "ＨＡＳＰデバイス・ドライバをインストールしてください。";
          break;
        case -111:
          Xmsg = "ＨＡＳＰデバイス・ドライバを読み出せません。";
          Xmsg += "\r" + "ＨＡＳＰデバイス・ドライバにアクセスするＤＯＳ、ＤＯＳ";
          Xmsg += "\r" + "エクステンダ、Ｗｉｎｄｏｗｓアプリケーションの場合に該当";
          Xmsg += "\r" + "します。";
          break;
        case -112:
          Xmsg = "ＨＡＳＰデバイス・ドライバをクローズできません。";
          Xmsg += "\r" + "ＨＡＳＰデバイス・ドライバにアクセスするＤＯＳ、ＤＯＳ";
          Xmsg += "\r" + "エクステンダ、Ｗｉｎｄｏｗｓアプリケーションの場合に該当";
          Xmsg += "\r" + "します。";
          break;
        case -120:
          Xmsg = "ＤＯＳメモリのアロケートができません。";
          Xmsg += "\r" + "スタンドアロン・キーでプロテクトされたＤＯＳエクス";
          Xmsg += "\r" + "テンダおよびＷｉｎｄｏｗｓアプリケーションの場合に該当";
          Xmsg += "\r" + "します。";
          Xmsg += "\r" + "ＤＯＳメモリを開放してください";
          break;
        case -121:
          Xmsg = "ＤＯＳメモリ開放の際にエラーが発生しました。";
          Xmsg += "\r" + "スタンドアロン・キーでプロテクトされたＤＯＳエクス";
          Xmsg += "\r" + "テンダおよびＷｉｎｄｏｗｓアプリケーションの場合に該当";
          Xmsg += "\r" + "します。";
          break;
        case -20:
          Xmsg = "日の指定が不適切です。";
          break;
        case -21:
          Xmsg = "月の指定が不適切です。";
          break;
        case -22:
          Xmsg = "年の指定が不適切です。";
          break;
        case -23:
          Xmsg = "秒の指定が不適切です。";
          break;
        case -24:
          Xmsg = "分の指定が不適切です。";
          break;
        case -25:
          Xmsg = "時の指定が不適切です。";
          break;
        case -26:
          Xmsg = "アドレスの指定が不適切です。アドレスは０から１５の";
          Xmsg += "\r" + "範囲ではありません。";
          break;
        case -27:
          Xmsg = "タイムアウト。書き込み処理に失敗しました。";
          break;
        case -28:
          return;
        case -29:
          Xmsg = "ＨＡＳＰは見つかりましたが、ＴｉｍｅＨＡＳＰではありません。";
          break;
        case -999:
          Xmsg = "サービスの指定が不適切です。";
          break;
      }
      Interaction.MsgBox(Xmsg, MsgBoxStyle.Critical, "HASP Error");
    }

    /// <summary>
    /// Queries the IS_HASP service with zero passwords and returns p1, which Hasp_Main requires to
    /// be nonzero.
    /// </summary>
    private int Check_Hasp()
    {
      Service = IS_HASP;
      hasp(Service, SeedCode, LptNum, 0, 0, ref p1, ref p2, ref p3, ref p4);
      return (p1);
    }

    /// <summary>
    /// Reads P3_Len bytes at P3_Address with the given passwords and returns true only when the
    /// buffer's text equals P3_Mem. The P1 and P2 address, length and text constants are not used
    /// here, whichever pair is passed.
    /// </summary>
    public bool Hasp_Sub(short wPass1, short wPass2)
    {
      /* 入力バッファ */
      MemoHaspBuffer.txt = '\0';
      Service = READ_MEMO_BLOCK;
      p1 = P3_Address;
      p2 = P3_Len;
      hasp(Service, SeedCode, 0, wPass1, wPass2, ref p1, ref p2, ref p3, ref p4);
      if (p3 == 0)
      {
        // Reset because the hasp call may overwrite p2 through its ref argument.
        p2 = P3_Len;
        ReadHaspBlock(Service, ref MemoHaspBuffer, p2);
        if (P3_Mem == MemoHaspBuffer.ToString())
        {
          return (true);
        }
        else
        {
          return (false);
        }
      }
      else
      {
        return (false);
      }
    }
  }
}

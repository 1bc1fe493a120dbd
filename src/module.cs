/*
 * Declares the native entry points of LtPhoneRec.dll that Form1 uses to open and release the
 * device, record and play files on a line, poll hook, ring and silence state, and read caller-ID
 * and DTMF data. Every declaration binds to the export of the same name with the stdcall
 * convention, ANSI string marshaling and ExactSpelling, so the loader looks up exactly that name
 * without an A or W suffix. SetLastError lets a caller read the native error code with
 * Marshal.GetLastWin32Error right after a failed call. System.Boolean results use the default
 * 4-byte Win32 BOOL marshaling, where any nonzero value is true.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace Melleno
{
    class Module
    {
            //开启硬件
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_InitialCard",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_InitialCard(int UserId, int UserIdSn, int UserPass);

            //关闭硬件
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_ReleaseCard",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_ReleaseCard();
            //摘挂机检测
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_PhoneIsPickUp",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_PhoneIsPickUp(int hDev, int LineId);

            //振铃检测
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_PhoneIsRing",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_PhoneIsRing(int hDev, int LineId);

            //开始录音
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_StartRecordFile",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_StartRecordFile(int hDev, int LineId, string FileName);

            //停止录音
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_StopRecordFile",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_StopRecordFile(int hDev, int LineId);

            //开始放音
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_StartPlayFile",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_StartPlayFile(int hDev, int LineId, string FileName, int StartPos);

            //停止放音
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_StopPlayFile",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_StopPlayFile(int hDev, int LineId);

           //检查放音状态
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_CheckPlayFileEnd",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_CheckPlayFileEnd(int hDev, int LineId);

            //准备来电显示收号
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_ReadyReceiveCid",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static void Lt_ReadyReceiveCid(int hDev, int LineId);
            //读取来电显示内容
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_GetCidStr",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_GetCidStr(int hDev, int LineId, StringBuilder DateTimeStr, StringBuilder NumberStr, StringBuilder NameStr);

            //准备拨出号码显示收号
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_ReadyReceiveDtmf",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_ReadyReceiveDtmf(int hDev, int LineId);

            //读取拨出号码显示内容
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_GetDtmfStr",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static int Lt_GetDtmfStr(int hDev, int LineId);

            //通话监听开始
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_StartListenLine",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static void Lt_StartListenLine(int hDev, int LineId);

            //通话监听停止
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_StopListenLine",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static void Lt_StopListenLine();

            //检查断线
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_CheckSilenceDelay",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_CheckSilenceDelay(int hDev, int LineId, int delaysecond);

            //转换文件
            [DllImport("LtPhoneRec.dll",
            EntryPoint = "Lt_ConvertRecordFileToWavFile",
            CharSet = CharSet.Ansi,
            ExactSpelling = true,
            SetLastError = true,
            CallingConvention = CallingConvention.StdCall)]
            public extern static System.Boolean Lt_ConvertRecordFileToWavFile(string RecordFileName, string Mp3waveFileName);
    }
}

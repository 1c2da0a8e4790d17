/*
 * Decides at startup which license protection applies and keeps it active: a hardware key through
 * a native DLL, a SuperPRO key, a web license object, or a local fallback file used when the
 * license server cannot be reached. check_start reads the protection type and serial number from
 * AECPRO.KEY, then get_key runs the matching login and sets ProtectValues.venvtype to 1 on
 * success, which the logout paths later consult. The fallback state lives in NetKey.DAT as one
 * encoded line of six fields split by a full-width asterisk; NetCheck reads it, checks it against
 * time limits and local network adapters, and rewrites it. User credentials sit in static fields
 * of ProtectValues and are saved to or loaded from the current user's registry.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using SENTINELLib;
using WENKSI;

	public static class HaspCheck
	{
		/// <summary>
		/// ProgramNum is written into field 0 of NetKey.DAT, compared against it in NetKey_Check
		/// and passed to every web license call, while the native login and logout below pass
		/// ProgramNum_old instead.
		/// </summary>
		public const Int32 ProgramNum = 209;
		public const Int32 ProgramNum_old = 90;
		public const Int32 pass1 = 4497;
		public const Int32 pass2 = 2795;
		public const Int32 SeedCode = 16220;

		public const Int32 RetValue1 = 0x82ED;
		public const Int32 RetValue2 = 0xB9F7;
		public const Int32 RetValue3 = 0xCA18;
		public const Int32 RetValue4 = 0x1004;

		/// <summary>
		/// Native entry point taking all arguments as 32-bit integers by value; get_key counts only
		/// a return of 1 as a successful login.
		/// </summary>
		[DllImport("AECHSP32.DLL")]
		public static extern Int32	HaspLogIn(
			Int32	SeedCode,					// Seed code
			Int32	ProgramNum,					// Program number
			Int32	pass1,						// Password 1
			Int32	pass2, 						// Password 2
			Int32	RetValue1,					// Return value 1
			Int32	RetValue2,					// Return value 2
			Int32	RetValue3,					// Return value 3
			Int32	RetValue4 					// Return value 4
		);
		public static Int32 Login()
		{
			return( HaspLogIn( SeedCode, ProgramNum_old, pass1, pass2, RetValue1, RetValue2, RetValue3, RetValue4 ) );
		}

		[DllImport("AECHSP32.DLL")]
		public static extern Int32	HaspLogOut(
			Int32	SeedCode,					// Seed code
			Int32	ProgramNum,					// Program number
			Int32	pass1,						// Password 1
			Int32	pass2, 						// Password 2
			Int32	RetValue1,					// Return value 1
			Int32	RetValue2,					// Return value 2
			Int32	RetValue3,					// Return value 3
			Int32	RetValue4,					// Return value 4
			Int32	LoginMode					// TRUE:=-1/FALSE:=1
		);
		/// <summary>
		/// Passes -1 as the last argument while venvtype is still 0 (no login has succeeded) and 1
		/// once get_key or NetKey_Check has set it.
		/// </summary>
		public static Int32 Logout()
		{
			if(ProtectValues.venvtype == 0 ){
				return( HaspLogOut( SeedCode, ProgramNum_old, pass1, pass2, RetValue1, RetValue2, RetValue3, RetValue4, -1 ) );
			} else {
				return( HaspLogOut( SeedCode, ProgramNum_old, pass1, pass2, RetValue1, RetValue2, RetValue3, RetValue4, 1) );
			}
		}
	}

	public static class NetCheck
	{
		/// <summary>
		/// Starts or continues the fallback mode from NetKey.DAT. Returns -2 when the file is
		/// missing, undecodable, too short or its flag is not ON; returns -1 when the record fails
		/// validation (the file is then deleted) or when no adapter matches and the network is
		/// down; returns 1 after rewriting the record and setting venvtype to 1. Numeric fields go
		/// through int.Parse and long.Parse outside any try block, so a non-numeric field throws to
		/// the caller.
		/// </summary>
		public static int NetKey_Check()
		{
			bool	bAvoid = false;
			int		ret;
			string[]	Buf;
			string[]	NICs;
			string[]	Dt;
			long	LValue = 0;
			long	LMT;
			long	LMDATE;
			long	NowTIME;
			string	WMonth;
			string	LastMonth;
			string	NicInfo;
			string	NicList;
			int		WNic;
			int		Ncount;

			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			try {
				using(StreamReader sr = new StreamReader( path + "NetKey.DAT", Encoding.GetEncoding("Shift_JIS")))
				{
					WMonth = sr.ReadLine();
				}
			}
			catch
			{
				MessageBox.Show( "認証を回避する情報がありません。", "ステータス", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return( -2 );
			}
			// The line is stored encoded by ProtectedString, so it must be decoded before
			// splitting; an empty result counts as no usable record.
			WMonth = ProtectValues.g_WebLicense.UnProtectedString( WMonth );
			if( WMonth == "" ) {
				return( -2 );
			}
			// Field layout: 0 program number, 1 adapter list, 2 expiry limit in seconds, 3 last
			// check time in seconds, 4 ON/OFF flag, 5 date as year/month/day. Fewer than six
			// fields ends the method.
			Buf = WMonth.Split('＊');
			if( Buf.Length < 6 ) {
				return( -2 );
			}

			Ncount = 0;
			if( Buf[ 0 ] != "" ) {
				Ncount = int.Parse( Buf[ 0 ] );
			}
			WMonth = Buf[ 1 ];
			LMT = 0;
			if( Buf[ 2 ] != "" ) {
				LMT = long.Parse( Buf[ 2 ] );
			}
			LMDATE = 0;
			if( Buf[ 3 ] != "" ) {
				LMDATE = long.Parse( Buf[ 3 ] );
			}
			LastMonth = Buf[ 5 ];
			if( Buf[ 4 ] == "ON" ) {
				bAvoid = true;
			}else{
				bAvoid = false;
			}
			/* 回避は解除されてなければ終了する */
			if( ! bAvoid ) {
				MessageBox.Show( "通信回線は正常です。認証回避の処理は停止しました。", "ステータス", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return( -2 );
			}

			// Times are seconds from 1970-01-01 measured against local DateTime.Now, rounded by
			// adding 0.5 before the cast; every time stored in NetKey.DAT uses this same scale, so
			// comparisons stay consistent.
			DateTime	basetime = new DateTime( 1970, 1, 1, 0, 0, 0 );
			NowTIME = (long)((DateTime.Now - basetime).TotalSeconds + 0.5 );
			// A zero limit, as written by NetKey_Create("0"), is replaced with one day from now,
			// capped at 23:59:59 of the date in field 5. Example: now 1,000,000 gives 1,086,400;
			// if that date ends at 1,050,000, the limit becomes 1,050,000. Field 5 must hold three
			// slash-separated integers or the parse throws.
			if( LMT == 0 ) {
				/* 回避開始年月日からの利用期限を生成 */
				LMT = NowTIME + 86400;
				Dt = LastMonth.Split('/');
				LValue = (long)((new DateTime( int.Parse(Dt[0]), int.Parse(Dt[1]), int.Parse(Dt[2]), 23, 59, 59 ) - basetime).TotalSeconds + 0.5 );
				if( LMT > LValue ) {
					LMT = LValue;
				}
			}

			// Each test below only lowers ret to -2, so all of them run before the single
			// delete-and-report step that follows.
			ret = 1;
			/* 回避開始から30日を超過していれば警告 */
			if( (NowTIME - LMDATE) > 2592000 ) {
				ret = -2;
			}
			/* プログラム識別番号が一致しない場合は不正 */
			if( Ncount != HaspCheck.ProgramNum ) {
				ret = -2;
			}

			NicInfo = NicList = "";
			// Get_Nic fills NicList with colon-separated adapter entries; its return value is
			// checked only when no entry matches, where a negative value is read as the network
			// being unavailable.
			WNic = ProtectValues.g_WebLicense.Get_Nic( ref NicInfo, ref NicList );

			NICs = NicList.Split(':');

			int		LicNicChk = 0;

			/* lic に記録されているMACアドレスが機器側に存在しなければ不正 */
			if( WMonth != "" ) {
				// Passes when any non-empty adapter entry appears anywhere in field 1, ignoring
				// case; an empty field 1 never passes.
				foreach (string st in NICs) {
					if( st != "" ) {
						if( WMonth.IndexOf( st, StringComparison.OrdinalIgnoreCase) >= 0 ) {
							LicNicChk = 1;
							break;
						}
					}
				}
			}
			if( LicNicChk == 0) {
				// This exit keeps NetKey.DAT, unlike the validation failures below, which delete
				// it.
				if( WNic < 0 ) {
					MessageBox.Show( "ネットワークが有効ではありません。回避処理を中止します。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand );
					return( -1 );
				}
				ret = -2;
			}

			/* 回避状況が正常な数値ではない場合は不正 */
			if( LMDATE > NowTIME ) {
				ret = -2;
			}
			/* 利用期限を超過していれば不正 */
			if( LMT < NowTIME ) {
				ret = -2;
			}
			if( ret == -2 ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch {
				}
				MessageBox.Show( "登録情報に異常があるか利用期限を超過しました。回避処理を中止します。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return( -1 );
			}
			/* 回避開始は記録して認証回避状態を登録 */
			try {
				using(StreamWriter sr = new StreamWriter( path + "NetKey.DAT", false, Encoding.GetEncoding("Shift_JIS")))
				{
					// Rewrites the record with the flag ON, the possibly new limit and the current
					// time in field 3; because field 3 is refreshed on each success, the 30-day
					// test measures the gap since the previous successful check.
					string	Line = string.Format( "{0}＊{1}＊{2}＊{3}＊ON＊{4}", HaspCheck.ProgramNum, WMonth, LMT, NowTIME, Buf[5] );
					sr.WriteLine( ProtectValues.g_WebLicense.ProtectedString( Line ) );
				}
			}
			catch
			{
				MessageBox.Show( "データファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return( -2 );
			}
			YMSChk.LMDate = LastMonth;
			MessageBox.Show( "認証サーバーに障害があるとして認証を回避しました。", "認証回避", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			ProtectValues.venvtype = 1;
			return( 1 );
		}

		/// <summary>
		/// Rechecks an existing fallback record without looking at adapters or the program number.
		/// Returns 1 and stores the current time in field 3 when the limit has not passed and the
		/// last check lies between 0 and 30 days ago; otherwise it deletes the file (except for a
		/// missing file, a short record or a failed rewrite) and returns -1. Unlike NetKey_Check,
		/// it does not test the flag in field 4, yet always writes ON back.
		/// </summary>
		public static int NetKey_LCheck()			//	利用状況の確認
		{
			int		retv = -1;
			string	Buf;
			string[]	Buff;
			long	LMT;
			long	LMDateTime;
			long	NowTIME;

			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			try {
				using(StreamReader sr = new StreamReader( path + "NetKey.DAT", Encoding.GetEncoding("Shift_JIS")))
				{
					Buf = sr.ReadLine();
				}
			}
			catch
			{
				MessageBox.Show( "認証を回避する情報がありません。", "ステータス", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return( retv );
			}
			Buf = ProtectValues.g_WebLicense.UnProtectedString( Buf );
			if( Buf == "" ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
				return( retv );
			}

			Buff = Buf.Split('＊');
			if( Buff.Length < 6 ) {
				return( retv );
			}

			LMT = 0;
			if( Buff[ 2 ] != "" ) {
				LMT = long.Parse( Buff[ 2 ] );
			}
			LMDateTime = 0;
			if( Buff[ 3 ] != "" ) {
				LMDateTime = long.Parse( Buff[ 3 ] );
			}
			DateTime	basetime = new DateTime( 1970, 1, 1, 0, 0, 0 );
			NowTIME = (long)((DateTime.Now - basetime).TotalSeconds + 0.5 );
			// A record left with limit 0 by NetKey_Create fails here at once, because it has not
			// gone through NetKey_Check.
			if( LMT < NowTIME ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
				MessageBox.Show( "利用期限を超過しました。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return( retv );
			}

			/* 回避状況が正常な数値ではない場合は不正 */
			if( LMDateTime > NowTIME ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
				MessageBox.Show( "登録情報に異常があるか利用期限を超過しました。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return( retv );
			}

			/* 回避開始から30日を超過していれば不正で削除して警告 */
			if( (NowTIME - LMDateTime) > 2592000 ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
				MessageBox.Show( "認証回避の期限を超過しました。", "認証エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return( retv );
			}

			/* 最後のチェック日付を記録して認証回避状態を登録して戻る */
			try {
				using(StreamWriter sr = new StreamWriter( path + "NetKey.DAT", false, Encoding.GetEncoding("Shift_JIS")))
				{
					// Fields 0, 1, 2 and 5 are copied unchanged as text; only the check time
					// changes.
					Buf = string.Format( "{0}＊{1}＊{2}＊{3}＊ON＊{4}", Buff[0], Buff[1], Buff[2], NowTIME, Buff[5] );
					sr.WriteLine( ProtectValues.g_WebLicense.ProtectedString( Buf ) );
				}
			}
			catch
			{
				return( retv );
			}
			return( 1 );
		}

		/// <summary>
		/// Returns true only when the record decodes, has at least six fields and holds a
		/// non-empty, non-zero limit in field 2, meaning NetKey_Check has already run on it; a
		/// non-numeric limit makes long.Parse throw.
		/// </summary>
		public static bool NetKey_Avoid()			//	ネットワーク回避の確認
		{
			bool	retv = false;
			string	Buf;
			string[]	Buff;

			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			try {
				using(StreamReader sr = new StreamReader( path + "NetKey.DAT", Encoding.GetEncoding("Shift_JIS")))
				{
					Buf = sr.ReadLine();
				}
			}
			catch
			{
				return( retv );
			}
			Buf = ProtectValues.g_WebLicense.UnProtectedString( Buf );
			if( Buf == "" ) {
				return( retv );
			}

			Buff = Buf.Split('＊');
			if( Buff.Length < 6 ) {
				return( retv );
			}

			if( Buff[2] == "" ) {
				return( retv );
			}

			if( long.Parse( Buff[2] ) == 0 ) {
				return( retv );
			}
			return( true );
		}
		/// <summary>
		/// Rewrites the record with the flag set to ON and every other field kept; a missing file,
		/// a short record or a failed write leaves it as it was, while an undecodable file is
		/// deleted.
		/// </summary>
		public static void NetKey_On()				//	ネットワーク回避状態を回避状態にする
		{
			string	Buf;
			string[]	Buff;

			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			try {
				using(StreamReader sr = new StreamReader( path + "NetKey.DAT", Encoding.GetEncoding("Shift_JIS")))
				{
					Buf = sr.ReadLine();
				}
			}
			catch
			{
				return;
			}
			Buf = ProtectValues.g_WebLicense.UnProtectedString( Buf );
			if( Buf == "" ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
				return;
			}

			Buff = Buf.Split('＊');
			if( Buff.Length < 6 ) {
				return;
			}

			try {
				using(StreamWriter sr = new StreamWriter( path + "NetKey.DAT", false, Encoding.GetEncoding("Shift_JIS")))
				{
					Buf = string.Format( "{0}＊{1}＊{2}＊{3}＊ON＊{4}", Buff[0], Buff[1], Buff[2], Buff[3], Buff[5] );
					sr.WriteLine( ProtectValues.g_WebLicense.ProtectedString( Buf ) );
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns field 2 as text, or "0" when the file is missing, undecodable, too short or the
		/// field is empty; NetKey_Create then stores "0" as an unset limit.
		/// </summary>
		public static string NetKey_Limit()			//	ネットワーク回避での利用期限を取得
		{
			string	retv = "0";
			string	Buf;
			string[]	Buff;

			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			try {
				using(StreamReader sr = new StreamReader( path + "NetKey.DAT", Encoding.GetEncoding("Shift_JIS")))
				{
					Buf = sr.ReadLine();
				}
			}
			catch
			{
				return( retv );
			}
			Buf = ProtectValues.g_WebLicense.UnProtectedString( Buf );
			if( Buf == "" ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
				return( retv );
			}

			Buff = Buf.Split('＊');
			if( Buff.Length < 6 ) {
				return( retv );
			}

			if( Buff[2] != "" ) {
				retv = Buff[ 2 ];
			}
			return( retv );
		}
		/// <summary>
		/// Overwrites NetKey.DAT with a fresh record whose flag is OFF, so NetKey_Check refuses it
		/// until NetKey_On sets the flag. The current time goes into field 3 and YMSChk.LMDate into
		/// field 5; write errors are ignored.
		/// </summary>
		public static void NetKey_Create( string LMT )
		{
			string	Buf = "";
			string	Nic = "";
			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			// Only the second output, the adapter list, is stored; the first is reused as the
			// output line buffer below.
			ProtectValues.g_WebLicense.Get_Nic( ref Buf, ref Nic);

			DateTime	basetime = new DateTime( 1970, 1, 1, 0, 0, 0 );
			long		LMDateTime = (long)((DateTime.Now - basetime).TotalSeconds + 0.5 );
			try {
				using(StreamWriter sr = new StreamWriter( path + "NetKey.DAT", false, Encoding.GetEncoding("Shift_JIS")))
				{
					Buf = string.Format( "{0}＊{1}＊{2}＊{3}＊OFF＊{4}", HaspCheck.ProgramNum, Nic, LMT, LMDateTime, YMSChk.LMDate );
					sr.WriteLine( ProtectValues.g_WebLicense.ProtectedString( Buf ) );
				}
			}
			catch
			{
			}
		}
	}

    /// <summary>
    /// Thin helpers over HKEY_CURRENT_USER that turn every exception into a default result instead
    /// of throwing.
    /// </summary>
    public static class OpeReg
	{
        public static bool SetRegValue(string strSubKey, string strName,string strValue )
        {
			try {
				// CreateSubKey opens the key or creates it along with any missing parents.
				RegistryKey	registryKey = Registry.CurrentUser.CreateSubKey( strSubKey );
				registryKey.SetValue( strName, strValue );
				registryKey.Close();
				return( true );
			}
			catch {
				return( false );
			}
        }
        public static bool SetRegWORD(string strSubKey, string strName,int srcData )
        {
			try {
				RegistryKey	registryKey = Registry.CurrentUser.CreateSubKey( strSubKey );
				registryKey.SetValue( strName, srcData, RegistryValueKind.DWord );
				registryKey.Close();
				return( true );
			}
			catch {
				return( false );
			}
        }
        public static string GetRegValue(string strSubKey,string strName)
        {
			try {
				RegistryKey	registryKey = Registry.CurrentUser.OpenSubKey( strSubKey );
				// A missing subkey makes OpenSubKey return null and the next call throw, giving
				// ""; a missing value instead returns null, not "", and a non-string value throws
				// and gives "".
				string		ret_value =  (string)registryKey.GetValue( strName );
				registryKey.Close();
				return( ret_value );
			}
			catch {
				return( "" );
			}
        }
        public static int GetRegWORD(string strSubKey,string strName)
        {
			try {
				RegistryKey	registryKey = Registry.CurrentUser.OpenSubKey( strSubKey );
				// Unboxing a missing value or a value of another type throws, so both return 0.
				int		ret_value =  (int)registryKey.GetValue( strName );
				registryKey.Close();
				return( ret_value );
			}
			catch {
				return( 0 );
			}
        }
    }

	class ProtectCPP{
		public static int key_login()
		{
			/* 認証プログラム sentinal 用のログイン処理 */
			return( HaspCheck.Login() );
		}

		/// <summary>
		/// ptype 1 releases the hardware key; ptype 2 logs out of the web license only after a
		/// successful get_key; any other ptype does nothing and returns 1.
		/// </summary>
		public static int key_logout( int ptype )
		{
			int retv = 1;
			if( ptype == 1 ) {
				retv = HaspCheck.Logout();
			}else if( ptype == 2 ) {
				if(ProtectValues.venvtype == 0 ){
					return( 1 );
				} else {
					retv = ProtectValues.g_WebLicense.logout( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName );
				}
			}
			return( retv );
		}

		/// <summary>
		/// Logout run at exit. ptype 1 releases the hardware key and removes the fallback file;
		/// ptype 0 only removes the file; ptype 99 rewrites the record keeping its limit; ptype 2
		/// logs out of the web license and then, depending on lock, either prepares a fallback
		/// record or removes the file.
		/// </summary>
		public static void end_logout( int ptype )
		{
			string	path		= GlobalObjects.gSysPath;

			if(!path.EndsWith("\\")) path += "\\";

			if( ptype == 1 ) {
				HaspCheck.Logout();
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
			}else if( ptype == 2 ) {
				int		retv = 1;
				long	LValue = 0;
				string	msg = "";
				int		mode = 0;
				if(ProtectValues.venvtype == 0 ){
					return;
				} else {
					retv = ProtectValues.g_WebLicense.logout( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName );
					// When lock is true and hms reports a remaining value below 600, a record with
					// limit "0" is written so a later NetKey_Check can derive a one-day limit.
					// When lock is false, the file is removed only if logout returned a
					// non-negative value.
					if( ProtectValues.g_WebLicense.@lock( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName ) ) {
						if( ProtectValues.g_WebLicense.hms( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref LValue, ref msg, ref mode ) ) {
							if( LValue < 600 ) {
								NetCheck.NetKey_Create( "0" );
							}
						}
					} else {
						if(retv >= 0) {
							try {
								File.Delete( path + "NetKey.DAT" );
							}
							catch
							{
								/* 何もしない */
							}
						}
					}
				}
			}else if( ptype == 99 ) {
				if(ProtectValues.venvtype == 0 ){
					return;
				} else {
					// The limit is read before NetKey_Create overwrites the file, so it survives
					// while the flag returns to OFF, the start time is reset to now and the
					// adapter list is refreshed.
					NetCheck.NetKey_Create( NetCheck.NetKey_Limit() );
				}
			}else if( ptype == 0 ) {
				try {
					File.Delete( path + "NetKey.DAT" );
				}
				catch
				{
					/* 何もしない */
				}
			}
		}

		/// <summary>
		/// Runs the login for the current ProtectType. webflag 0 skips web and fallback checks and
		/// returns 1 without touching venvtype; webflag 1 logs in to the web license and fetches
		/// the date fields; webflag 2 only rechecks. Paths that reach the end set venvtype to 1,
		/// which enables web logout in key_logout and end_logout.
		/// </summary>
		public static int get_key( int webflag )
		{
			if( ProtectValues.ProtectType == 1 ) {
				/* Hasp */
				if( key_login() != 1 )
				{
					ProtectValues.venvtype = 0;
					key_logout(1);
					return( -1 );
				}
			}else if( ProtectValues.ProtectType == 2 ) {
				/* Web認証 */
				if( webflag == 0 ) {
					return( 1 );
				}else if( webflag == 1 || webflag == 2 ) {
					int		retv;
					if( webflag == 1 ) {
						retv = ProtectValues.g_WebLicense.login1( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref ProtectValues.g_UserPcno, 1 );
						// -99 from login1 switches the fallback record to ON so NetKey_Check can
						// accept it.
						if( retv == -99 ) {
							NetCheck.NetKey_On();
						}
					} else {
						retv = ProtectValues.g_WebLicense.LCheck( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName );
					}
					if( retv < 0) {
						return( -1 );
					}
					if( webflag == 1 ) {			//	WebAuth時のみ期限を取得する
						// Fills YMSChk.LMDate, which NetKey_Create later stores in field 5, as
						// well as TDDate and g_ModeFlag.
						ProtectValues.g_WebLicense.ymd( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName, ref YMSChk.LMDate, ref YMSChk.TDDate, ref YMSChk.g_ModeFlag );
					} else {
						return( 1 );
					}
				}
			}else if( ProtectValues.ProtectType == 99 ) {
				/* ネットワーク回避 */
				if( webflag == 0 ) {
					return( 1 );
				}else if( webflag == 2 ) {
					if( NetCheck.NetKey_LCheck() < 0 ) {
						return( -1 );
					}
					return( 1 );
				}
			}else if( ProtectValues.ProtectType == 0 ) {
				/* SuperPRO 認証 */
				if( (ProtectValues.SerialNum.Substring( 0, 5 ) != "PPPPS") &&( ProtectValues.SerialNum.Substring( 0, 5 ) != "WENK5") ) {
					MessageBox.Show( "シリアルナンバーが正しくありません。", "アプリケーション適合エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return( -1 );
				}
				if( ! SentinelCheck.Sp_Pro_Env() ) {
					return( -1 );
				}
			}else {
				return( -1 );
			}
			ProtectValues.venvtype = 1;
			return( 1 );
		}

		/// <summary>
		/// For the hardware key, releases any held login before logging in again; for types 0 and 1
		/// the serial number is reloaded from AECPRO.KEY first, and a failed reload returns -1
		/// without any login.
		/// </summary>
		public static int check_key(int webflag)
		{
			/* すでにセットされていたら、いったんログアウトしてから再度ログインする */
			if( ProtectValues.ProtectType == 1 ) {
				key_logout( ProtectValues.ProtectType );
			}
			if( ProtectValues.ProtectType == 0 || ProtectValues.ProtectType == 1 ) {
				/* シリアル番号の取得 */
				ProtectValues.SerialNum = "";
				if( ! ProtectValues.GetSerialNum() ) {
					return( -1 );
				}
			}
			int		ret = get_key( webflag );
			return( ret );
		}

		/// <summary>
		/// Entry check: clears the shared state, reads the type, and maps 99 to 2 so startup always
		/// goes through the web login with webflag 1. After a successful web login, if lock is true
		/// and the fallback record already has a limit, Avoid is reported to the web license object
		/// before the expiry message is shown.
		/// </summary>
		public static int check_start()
		{
			ProtectValues.ProtectType = -1;
			ProtectValues.SerialNum = "";
			YMSChk.LMDate = YMSChk.TDDate = "";
			YMSChk.g_ModeFlag = 0;
			/* プロテクトの種類の確認 */
			if( ! ProtectValues.GetProtectType() ) {
				return( -1 );
			}

			/* 99 はネットワーク回避対応 */
			if( ProtectValues.ProtectType == 99 ) {
				ProtectValues.ProtectType = 2;
			}

			int		RetV =get_key( 1 );
			if( RetV < 0 ) {
				return( RetV);
			}

			/* ネットワーク回避の処理 */
			if( ProtectValues.ProtectType == 2 ) {
				if(ProtectValues.g_WebLicense.@lock( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName )) {
    				if( NetCheck.NetKey_Avoid() ) {
						ProtectValues.g_WebLicense.Avoid( HaspCheck.ProgramNum, "WENK5", ProtectValues.SerialNum, ProtectValues.g_UserID, ProtectValues.g_UserPass, ProtectValues.g_UserName);
					}
				}
			}
			YMSChk.Expiry_Msg();

			return( RetV );
		}

		/// <summary>
		/// Writes name, user ID, the PDC number as a DWORD, and the password under
		/// HKEY_CURRENT_USER; PCNO is read by GetRegistry but not written here, and write failures
		/// are ignored.
		/// </summary>
		public static void SetRegistry()
		{
			OpeReg.SetRegValue( "Software\\AEC Applications\\AECLicense2", "NAME", ProtectValues.g_UserName );
			OpeReg.SetRegValue( "Software\\AEC Applications\\AECLicense2\\斜面安定検討", "UID", ProtectValues.g_UserID );
			OpeReg.SetRegWORD( "Software\\AEC Applications\\AECLicense2\\斜面安定検討", "PDC", ProtectValues.g_PDC );
			OpeReg.SetRegValue( "Software\\AEC Applications\\AECLicense2\\斜面安定検討", "PKEY", ProtectValues.g_UserPass );
		}

		/// <summary>
		/// Fields are cleared first so an earlier value never survives; a missing subkey yields ""
		/// and 0, while a missing string value yields null.
		/// </summary>
		public static void GetRegistry()
		{
			string	Buf = "";
			ProtectValues.g_UserPcno	= Buf;
			ProtectValues.g_UserPass	= Buf;
			ProtectValues.g_UserID		= Buf;
			ProtectValues.g_UserName	= Buf;
			ProtectValues.g_PDC			= 0;

			ProtectValues.g_UserName = OpeReg.GetRegValue( "Software\\AEC Applications\\AECLicense2", "NAME" );
			ProtectValues.g_UserID = OpeReg.GetRegValue( "Software\\AEC Applications\\AECLicense2\\斜面安定検討", "UID" );
			ProtectValues.g_PDC = OpeReg.GetRegWORD( "Software\\AEC Applications\\AECLicense2\\斜面安定検討", "PDC" );
			ProtectValues.g_UserPass = OpeReg.GetRegValue( "Software\\AEC Applications\\AECLicense2\\斜面安定検討", "PKEY" );
			ProtectValues.g_UserPcno = OpeReg.GetRegValue( "Software\\AEC Applications\\AECLicense2", "PCNO" );
		}
	}
	public static class ProtectValues
	{
		public  static char[]	key_tbl;
		/// <summary>
		/// 0 until a login path succeeds, then 1; reset to 0 when the hardware login fails.
		/// </summary>
		public  static int venvtype = 0;
		public const string	gPassName			= "WENK5";
		public const string	Cheng_Code			= "KHGE0YR8C17STU2FV4DW6NQLBP3MXZAOJ9I5";
		public static string	SerialNum;	//シリアルナンバ
		/// <summary>
		/// Values after GetProtectType: 0 SuperPRO, 1 hardware key, 2 web license, 99 fallback;
		/// check_start turns 99 into 2.
		/// </summary>
		public static int ProtectType;
		public static SENTINELLib.Superpro oSuperPro = new SENTINELLib.SuperpromaxClass();
		public static AECLicense2.Class1 g_WebLicense = new AECLicense2.Class1();
		public static string	g_UserID;
		public static string	g_UserPass;
		public static string	g_UserName;
		public static string	g_UserPcno;
		public static int		g_PDC;

		/// <summary>
		/// Requires exactly 12 characters and, only when ProtectType is 0, one of the two accepted
		/// prefixes.
		/// </summary>
		public static bool ChkSrial( string sno )
		/* ･･･シリアルナンバーチェック･･･ */
		{
			// Length is checked first, so the Substring calls below always have at least five
			// characters.
			if (sno.Length != 12) {
				MessageBox.Show( "シリアルナンバーは12桁です。", "シリアルナンバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return(false);
			}
			if( ProtectValues.ProtectType == 0 && (sno.Substring( 0, 5 ) != "PPPPS") && (sno.Substring( 0, 5 ) != gPassName) ) {
				MessageBox.Show( "シリアルナンバーが正しくありません。", "アプリケーション適合エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return(false);
			}
			return( true );
		}

		/* シリアルナンバーの解読確認 */
		public static bool GetSerialNum()
		{
			/* ･････保護キーのシリアル番号をテキストファイルから得る･････ */
			int		i;
			char[]	sno;
			char[]	pno;
			string	path	= GlobalObjects.gSysPath;

			string	sBuf = "";

			if(!path.EndsWith("\\")) path += "\\";

			/* 認証ファイル名の確認読み取り */
			try {
				using(StreamReader sr = new StreamReader( path + "AECPRO.KEY" ))
				{
					sBuf = sr.ReadLine();
				}
			}
			catch
			{
				return( false );
			}

			if (sBuf == null || sBuf.Length != 12) {
				MessageBox.Show("シリアルナンバーは12桁です。", "シリアルナンバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return(false);
			}

			// Each serial character selects an entry of this 36-character table: digits use index
			// c - 48 (0 to 9), uppercase letters c - 55 (10 to 35). Example: '7' gives index 7 and
			// 'C' gives 67 - 55 = 12. A character outside both ranges leaves pno[i] as '\0'.
			key_tbl = Cheng_Code.ToCharArray();

			sno = new char[12];
			pno = new char[12];

			for (i=0; i<12; i++) {
				sno[i]=' ';
			}
			sno = sBuf.ToCharArray();
			{
				for (i=0; i<12; i++) {
					if (sno[i] >= '0' && sno[i] <= '9') {
						pno[i]=key_tbl[sno[i] - 48];
					}
					if (sno[i] >= 'A' && sno[i] <= 'Z') {
						pno[i]=key_tbl[sno[i] - 55];
					}
					if( i == 0 ) {
						// Assigning at i == 0 discards any SerialNum left from an earlier call, so
						// the result is always the 12 mapped characters.
						SerialNum = pno[i].ToString();
					} else {
						SerialNum += pno[i].ToString();
					}
				}
			}
			return(true);
		}

		/// <summary>
		/// Reads the serial from the first line of AECPRO.KEY and the protection type from the
		/// second; returns false when the file cannot be read, the second line is empty or the
		/// serial is not 12 characters. A non-numeric type makes int.Parse throw.
		/// </summary>
		public static bool GetProtectType()
		{
			/* ･････保護キーの種類とシリアル番号をテキストファイルから得る･････ */
			int		i;
			char[]	sno;
			char[]	pno;
			string	path	= GlobalObjects.gSysPath;
			string	sBuf = "";
			string	pBuf = "";

			if(!path.EndsWith("\\")) path += "\\";

			try {
				using(StreamReader sr = new StreamReader( path + "AECPRO.KEY" ))
				{
					sBuf = sr.ReadLine();
					pBuf = sr.ReadLine();
				}
			}
			catch
			{
				return( false );
			}
			if( string.IsNullOrEmpty( pBuf ) ) {
				return( false );
			}
			ProtectType = int.Parse( pBuf );
			// The file stores the type one higher except for 99: 1 becomes 0, 2 becomes 1 and 3
			// becomes 2. ProtectType keeps this value even when the serial check below fails.
			if( ProtectType != 99 ) {
				ProtectType--;
			}
			if (sBuf == null || sBuf.Length != 12) {
				MessageBox.Show("シリアルナンバーは12桁です。", "シリアルナンバーエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return(false);
			}

			key_tbl = Cheng_Code.ToCharArray();
			sno = new char[12];
			pno = new char[12];
			for (i=0; i<12; i++) {
				sno[i]=' ';
			}
			sno = sBuf.ToCharArray();
			{
				for (i=0; i<12; i++) {
					if (sno[i] >= '0' && sno[i] <= '9') {
						pno[i]=key_tbl[sno[i] - 48];
					}
					if (sno[i] >= 'A' && sno[i] <= 'Z') {
						pno[i]=key_tbl[sno[i] - 55];
					}
					if( i == 0 ) {
						SerialNum = pno[i].ToString();
					} else {
						SerialNum += pno[i].ToString();
					}
				}
			}
			return( true );
		}
	}

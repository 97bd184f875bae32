/*
 * Defines TaxInfo, a flat record of many string properties, and Log, a set of static helpers that
 * append text lines to files in the folder of the assembly that contains them. TaxInfo has no
 * behaviour of its own: each public property reads and writes one private field, with no
 * validation, conversion or link between fields. The Log writers build a path from the executing
 * assembly's location, append one line per call and swallow any error. WriteLogMx also depends on
 * the static isOpen flag, which CheckLog sets from the presence of a marker file. CheckLog must
 * therefore run before WriteLogMx can write anything.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace com1005
{
    /// <summary>
    /// Every value is kept as text, including flags, codes, versions and dates, so callers must
    /// compare and parse strings themselves. A new instance holds null in every property until
    /// something assigns it, because no constructor or initializer sets defaults.
    /// </summary>
    public class TaxInfo
    {
        /// <summary>
        /// 地址
        /// </summary>
        private string address;
        /// <summary>
        /// This property and every one after it is a plain pass-through: the getter returns the
        /// field exactly as stored, and the setter stores any value, null and empty included, with
        /// no trimming or checks.
        /// </summary>
        public string Address
        {
            get { return this.address; }
            set { this.address = value; }
        }
        /// <summary>
        /// 银行帐号
        /// </summary>
        private string bankAccount;
        public string BankAccount
        {
            get { return this.bankAccount; }
            set { this.bankAccount = value; }
        }
        /// <summary>
        /// 发卡日期
        /// </summary>
        private string cardBeginDate;
        public string CardBeginDate
        {
            get { return this.cardBeginDate; }
            set { this.cardBeginDate = value; }
        }
        /// <summary>
        /// 卡有效期
        /// </summary>
        private string cardEffectDate;
        public string CardEffectDate
        {
            get { return this.cardEffectDate; }
            set { this.cardEffectDate = value; }
        }
        /// <summary>
        /// 税务UKey证书中的纳税人税号与税控UKey中设置的是否一致(是或否)
        /// </summary>
        private string certEqualOldTaxCode;
        public string CertEqualOldTaxCode
        {
            get { return this.certEqualOldTaxCode; }
            set { this.certEqualOldTaxCode = value; }
        }
        /// <summary>
        /// 证书密码
        /// </summary>
        private string certPassWord;
        public string CertPassWord
        {
            get { return this.certPassWord; }
            set { this.certPassWord = value; }
        }
        /// <summary>
        /// 版本
        /// </summary>
        private string cipherVersion;
        public string CipherVersion
        {
            get { return this.cipherVersion; }
            set { this.cipherVersion = value; }
        }
        /// <summary>
        ///压缩编码
        /// </summary>
        private string compressCode;
        public string CompressCode
        {
            get { return this.compressCode; }
            set { this.compressCode = value; }
        }
        /// <summary>
        /// 企业机构代码
        /// </summary>
        private string corpAgent;
        public string CorpAgent
        {
            get { return this.corpAgent; }
            set { this.corpAgent = value; }
        }
        /// <summary>
        /// 公司社会信用代码
        /// </summary>
        private string corpCode;
        public string CorpCode
        {
            get { return this.corpCode; }
            set { this.corpCode = value; }
        }
        /// <summary>
        /// 负责人
        /// </summary>
        private string corporation;
        public string Corporation
        {
            get { return this.corporation; }
            set { this.corporation = value; }
        }
        /// <summary>
        /// 电子发票标识（百旺盘：0税盘1未知2非电子发票专票3电子专票）
        /// </summary>
        private string dzfpFlag;
        /// <summary>
        /// The codes listed in the field comment are stored as text, so a caller testing for the
        /// last case must compare against the string "3", not the number 3. Any other string is
        /// accepted unchanged.
        /// </summary>
        public string DZFPFlag
        {
            get { return this.dzfpFlag; }
            set { this.dzfpFlag = value; }
        }
        /// <summary>
        /// 简式征收(是)全额征收(否)
        /// </summary>
        private string easyLevy;
        public string EasyLevy
        {
            get { return this.easyLevy; }
            set { this.easyLevy = value; }
        }
        /// <summary>
        /// 电子税控盘的类型(见说明)
        /// </summary>
        private string eCardType;
        public string ECardType
        {
            get { return this.eCardType; }
            set { this.eCardType = value; }
        }
        /// <summary>
        /// 出错代码
        /// </summary>
        private string errCode;
        /// <summary>
        /// ErrCode and RetCode are separate fields, and nothing here sets one from the other, so
        /// the code that fills the object decides how they relate.
        /// </summary>
        public string ErrCode
        {
            get { return this.errCode; }
            set { this.errCode = value; }
        }
        /// <summary>
        /// 非现时抄家标志(电脑，二手车，农产品收购，增值税电子普票，汇总开票企业)
        /// </summary>
        private string fxsjDz;
        public string FXSJDZ
        {
            get { return this.fxsjDz; }
            set { this.fxsjDz = value; }
        }
        private string fxsjEsc;
        public string FXSJESC
        {
            get { return this.fxsjEsc; }
            set { this.fxsjEsc = value; }
        }
        /// <summary>
        /// 非现时抄家标志(机动车销售)
        /// </summary>
        private string fxsjJdc;
        public string FXSJJDC
        {
            get { return this.fxsjJdc; }
            set { this.fxsjJdc = value; }
        }
        /// <summary>
        /// 增值税电子普通发票机打代码
        /// </summary>
        private string invEleKindCode;
        public string InvEleKindCode
        {
            get { return this.invEleKindCode; }
            set { this.invEleKindCode = value; }
        }
        /// <summary>
        /// 是否支持大票面开票
        /// </summary>
        private string isLargeInvDetail;
        public string IsLargeInvDetail
        {
            get { return this.isLargeInvDetail; }
            set { this.isLargeInvDetail = value; }
        }
        /// <summary>
        /// 是否支持超8位发票号码
        /// </summary>
        private string isLargeStorage;
        public string IsLargeStorage
        {
            get { return this.isLargeStorage; }
            set { this.isLargeStorage = value; }
        }
        private string isOldHzfw;
        public string IsOldHZFW
        {
            get { return this.isOldHzfw; }
            set { this.isOldHzfw = value; }
        }
        /// <summary>
        /// 操作员发票开票状态
        /// </summary>
        private string isTaxOpen;
        public string IsTaxOpen
        {
            get { return this.isTaxOpen; }
            set { this.isTaxOpen = value; }
        }
        /// <summary>
        /// 电子开票训练
        /// </summary>
        private string isTrain;
        public string IsTrain
        {
            get { return this.isTrain; }
            set { this.isTrain = value; }
        }
        /// <summary>
        /// 证书是否绑定?
        /// </summary>
        private string isUseCert;
        public string IsUseCert
        {
            get { return this.isUseCert; }
            set { this.isUseCert = value; }
        }
        /// <summary>
        /// 上次抄税日期
        /// </summary>
        private string lastRepDate;
        /// <summary>
        /// LastRepDate, LastRepDateMonth and LastRepDateYear are stored independently: setting one
        /// does not update the others, so they can disagree unless the filler keeps them in step.
        /// </summary>
        public string LastRepDate
        {
            get { return this.lastRepDate; }
            set { this.lastRepDate = value; }
        }
        /// <summary>
        /// 上次抄税月份
        /// </summary>
        private string lastRepDateMonth;
        public string LastRepDateMonth
        {
            get { return this.lastRepDateMonth; }
            set { this.lastRepDateMonth = value; }
        }
        /// <summary>
        /// 上次抄税年份
        /// </summary>
        private string lastRepDateYear;
        public string LastRepDateYear
        {
            get { return this.lastRepDateYear; }
            set { this.lastRepDateYear = value; }
        }
        /// <summary>
        /// 机器编号
        /// </summary>
        private string machine;
        public string Machine
        {
            get { return this.machine; }
            set { this.machine = value; }
        }
        /// <summary>
        /// 旧税控代码
        /// </summary>
        private string oldTaxCode;
        public string OldTaxCode
        {
            get { return this.oldTaxCode; }
            set { this.oldTaxCode = value; }
        }
        /// <summary>
        /// 地区代码
        /// </summary>
        private string regionCode;
        public string RegionCode
        {
            get { return this.regionCode; }
            set { this.regionCode = value; }
        }
        /// <summary>
        /// 登记类型（0正常1不经营基本税2撤销）
        /// </summary>
        private string regType;
        public string RegType
        {
            get { return this.regType; }
            set { this.regType = value; }
        }
        /// <summary>
        ///最近抄税日期
        /// </summary>
        private string repDate;
        public string RepDate
        {
            get { return this.repDate; }
            set { this.repDate = value; }
        }
        /// <summary>
        /// 信息保留项为"0"
        /// </summary>
        private string reserve;
        /// <summary>
        /// The "0" named in the field comment is not applied by this class; a new instance returns
        /// null here until a value is assigned.
        /// </summary>
        public string Reserve
        {
            get { return this.reserve; }
            set { this.reserve = value; }
        }
        /// <summary>
        /// 返回值
        /// </summary>
        private string retCode;
        public string RetCode
        {
            get { return this.retCode; }
            set { this.retCode = value; }
        }
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private string serverUrl;
        public string ServerURL
        {
            get { return this.serverUrl; }
            set { this.serverUrl = value; }
        }
        /// <summary>
        /// 税控盘主版本号
        /// </summary>
        private string softVersion;
        public string SoftVersion
        {
            get { return this.softVersion; }
            set { this.softVersion = value; }
        }
        /// <summary>
        /// 税控盘子版本号
        /// </summary>
        private string subSoftVersion;
        public string SubSoftVersion
        {
            get { return this.subSoftVersion; }
            set { this.subSoftVersion = value; }
        }
        /// <summary>
        /// 系统时间
        /// </summary>
        private string sysMonth;
        /// <summary>
        /// SysMonth and SysYear are separate strings with no shared source, so reading one after
        /// the other does not guarantee they describe the same moment.
        /// </summary>
        public string SysMonth
        {
            get { return this.sysMonth; }
            set { this.sysMonth = value; }
        }
        /// <summary>
        ///系统时间
        /// </summary>
        private string sysYear;
        public string SysYear
        {
            get { return this.sysYear; }
            set { this.sysYear = value; }
        }
        /// <summary>
        ///上次发票时钟格式：YYYYMMDDHHmmss
        /// </summary>
        private string taxClock;
        /// <summary>
        /// The format in the field comment is not enforced, and any text is returned as assigned. A
        /// parser following that format would split its 14 characters as 4, 2, 2, 2, 2 and 2 for
        /// year, month, day, hour, minute and second, so it must handle other lengths itself.
        /// </summary>
        public string TaxClock
        {
            get { return this.taxClock; }
            set { this.taxClock = value; }
        }
        /// <summary>
        /// 纳税编码
        /// </summary>
        private string taxCode;
        public string TaxCode
        {
            get { return this.taxCode; }
            set { this.taxCode = value; }
        }
        /// <summary>
        /// 缴款时间
        /// </summary>
        private string taxDay;
        public string TaxDay
        {
            get { return this.taxDay; }
            set { this.taxDay = value; }
        }
        /// <summary>
        /// 会计制度
        /// </summary>
        private string taxMode;
        public string TaxMode
        {
            get { return this.taxMode; }
            set { this.taxMode = value; }
        }
        /// <summary>
        /// 电话号码
        /// </summary>
        private string telephone;
        public string Telephone
        {
            get { return this.telephone; }
            set { this.telephone = value; }
        }
        /// <summary>
        /// 白名单用
        /// </summary>
        private string isCpyBmd;
        /// <summary>
        /// The IS* properties that follow are independent strings; none is computed from another,
        /// so any combination of values is possible and reflects only what the filler set.
        /// </summary>
        public string ISCPYBMD
        {
            get { return this.isCpyBmd; }
            set { this.isCpyBmd = value; }
        }

        /// <summary>
        /// 是否成品油
        /// </summary>
        private string isCpyJx;
        public string ISCPYJX
        {
            get { return this.isCpyJx; }
            set { this.isCpyJx = value; }
        }

        /// <summary>
        /// 是否成品油
        /// </summary>
        private string isCpySc;
        public string ISCPYSC
        {
            get { return this.isCpySc; }
            set { this.isCpySc = value; }
        }

        /// <summary>
        /// 是否试点企业
        /// </summary>
        private string isDxqy;
        public string ISDXQY
        {
            get { return this.isDxqy; }
            set { this.isDxqy = value; }
        }

        /// <summary>
        /// 是否电子发票
        /// </summary>
        private string isDzfpqy;
        public string ISDZFPQY
        {
            get { return this.isDzfpqy; }
            set { this.isDzfpqy = value; }
        }

        private string isEsc;
        public string ISESC
        {
            get { return this.isEsc; }
            set { this.isEsc = value; }
        }

        private string isHy;
        public string ISHY
        {
            get { return this.isHy; }
            set { this.isHy = value; }
        }

        /// <summary>
        /// 机动车销售
        /// </summary>
        private string isJdc;
        public string ISJDC
        {
            get { return this.isJdc; }
            set { this.isJdc = value; }
        }

        /// <summary>
        /// 农产品收购行业
        /// </summary>
        private string isNcpsg;
        public string ISNCPSG
        {
            get { return this.isNcpsg; }
            set { this.isNcpsg = value; }
        }

        /// <summary>
        /// 农产品销售
        /// </summary>
        private string isNcpxs;
        public string ISNCPXS
        {
            get { return this.isNcpxs; }
            set { this.isNcpxs = value; }
        }

        /// <summary>
        /// 是否普通发票行业
        /// </summary>
        private string isPtfp;
        public string ISPTFP
        {
            get { return this.isPtfp; }
            set { this.isPtfp = value; }
        }

        /// <summary>
        /// 电子普通发票
        /// </summary>
        private string isPtfpDz;
        public string ISPTFPDZ
        {
            get { return this.isPtfpDz; }
            set { this.isPtfpDz = value; }
        }

        private string isPtfpJsp;
        public string ISPTFPJSP
        {
            get { return this.isPtfpJsp; }
            set { this.isPtfpJsp = value; }
        }

        private string isSny;
        public string ISSNY
        {
            get { return this.isSny; }
            set { this.isSny = value; }
        }

        private string isTdqy;
        public string ISTDQY
        {
            get { return this.isTdqy; }
            set { this.isTdqy = value; }
        }

        private string isTlqy;
        public string ISTLQY
        {
            get { return this.isTlqy; }
            set { this.isTlqy = value; }
        }

        private string isXgm;
        public string ISXGM
        {
            get { return this.isXgm; }
            set { this.isXgm = value; }
        }

        private string isXt;
        public string ISXT
        {
            get { return this.isXt; }
            set { this.isXt = value; }
        }

        /// <summary>
        /// 是否一般纳税人
        /// </summary>
        private string isYbnsr;
        public string ISYBNSR
        {
            get { return this.isYbnsr; }
            set { this.isYbnsr = value; }
        }

        private string isZyfp;
        public string ISZYFP
        {
            get { return this.isZyfp; }
            set { this.isZyfp = value; }
        }
        private string cpyBz;
        public string CPYBZ
        {
            get { return this.cpyBz; }
            set { this.cpyBz = value; }
        }
        /// <summary>
        /// ZGJGDDM and ZGJGDMC are kept in separate fields, and nothing keeps the code and the name
        /// consistent with each other.
        /// </summary>
        private string zgjgdDm;
        public string ZGJGDDM
        {
            get { return this.zgjgdDm; }
            set { this.zgjgdDm = value; }
        }
        private string zgjgdMc;
        public string ZGJGDMC
        {
            get { return this.zgjgdMc; }
            set { this.zgjgdMc = value; }
        }

        /// <summary>
        /// 驱动程序版本号
        /// </summary>
        private string driverVersion;
        public string DriverVersion
        {
            get { return this.driverVersion; }
            set { this.driverVersion = value; }
        }

        /// <summary>
        /// 盘驱动版本号
        /// </summary>
        private string plateVersionNumber;
        /// <summary>
        /// The public name starts in lower case and differs from its backing field
        /// plateVersionNumber. Anything that maps properties by name, such as reflection or a
        /// serializer, sees plateVersion.
        /// </summary>
        public string plateVersion
        {
            get { return this.plateVersionNumber; }
            set { this.plateVersionNumber = value; }
        }

        /// <summary>
        /// 企业类型
        /// </summary>
        private string qyLx;
        public string QYLX
        {
            get { return this.qyLx; }
            set { this.qyLx = value; }
        }
    }
    /// <summary>
    /// All three methods use the same folder rule: the directory of the assembly file that contains
    /// Log, regardless of the process's current directory. WriteLog writes on every call unless an
    /// error occurs, while WriteLogMx writes only while isOpen is true.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// True means the detailed log is open: WriteLogMx writes only while it is set. It starts
        /// false, so nothing is written to the detailed log until CheckLog finds the marker file.
        /// </summary>
        internal static bool isOpen = false;
        /// <summary>
        /// Appends ex as one line to com.txt beside the assembly. A null ex produces an empty line,
        /// because StreamWriter.WriteLine writes only the line terminator for a null string.
        /// </summary>
        public static void WriteLog(string ex)
        {
            // The empty catch absorbs every exception, from building the path to opening or
            // writing the file. A logging failure therefore never reaches the caller, and the
            // message is simply lost.
            try
            {
                // Location is the file of the assembly that holds Log, which is not the host
                // program's executable when this code is loaded as a library. If the location has
                // no separator, as with the empty string returned for an assembly loaded from
                // bytes, LastIndexOf gives -1 and Substring throws, ending the call in the catch.
                string path = Assembly.GetExecutingAssembly().Location;
                // Everything after the last directory separator of the platform is cut off and the
                // file name appended. Example: C:\App\com1005.dll gives C:\App\com.txt on Windows,
                // /app/com1005.dll gives /app/com.txt under Mono on Linux.
                path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar + "com.txt";
                // Creating the file and closing it immediately releases the handle, so the
                // appending writer below can open the same path without a sharing conflict.
                if (!File.Exists(path))
                {
                    FileStream fileFs = new FileStream(path, FileMode.Create, FileAccess.Write);
                    fileFs.Close();
                }
                // The true argument opens the file for appending, so earlier lines stay and each
                // call adds one at the end; nothing here trims or rotates the file. This
                // StreamWriter constructor writes UTF-8, so non-ASCII text such as Chinese
                // characters is kept intact.
                using (StreamWriter sw = new StreamWriter(path, true))
                {
                    sw.WriteLine(ex);
                    // Close flushes the buffer and releases the file; the Dispose at the end of
                    // the using block then finds the writer already closed, which has no further
                    // effect.
                    sw.Close();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Appends one line to Log.txt beside the program, but only while the mx.txt marker has
        /// switched the detailed log on through CheckLog. Apart from the file name and the isOpen check, it
        /// works the same way as WriteLog.
        /// </summary>
        public static void WriteLogMx(string ex)
        {
            try
            {
                // The flag is checked before any path work, so while the detailed log is off, a
                // call does no assembly lookup or file access at all.
                if (!isOpen) { return; }
                string path = Assembly.GetExecutingAssembly().Location;
                // This uses the same folder rule as WriteLog but writes to Log.txt, so detailed
                // lines and com.txt lines never go to the same file.
                path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar + "Log.txt";
                if (!File.Exists(path))
                {
                    FileStream fileFs = new FileStream(path, FileMode.Create, FileAccess.Write);
                    fileFs.Close();
                }
                using (StreamWriter sw = new StreamWriter(path, true))
                {
                    sw.WriteLine(ex);
                    sw.Close();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Sets isOpen from whether mx.txt exists in the program's folder: present means WriteLogMx
        /// writes, absent means it writes nothing. The flag changes only when this method is
        /// called, so creating or deleting the marker file takes effect at the next call, not at
        /// once. Unlike the two writers, this method has no try/catch, so an error in building the
        /// path reaches the caller.
        /// </summary>
        public static void CheckLog()
        {

            // Only the existence of mx.txt matters; its contents are never read, so even an empty
            // file turns the detailed log on.
            string path = Assembly.GetExecutingAssembly().Location;
            path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar + "mx.txt";
            // File.Exists also returns false when the path names a directory or cannot be checked,
            // for example for lack of permission, and in that case the detailed log stays off.
            if (File.Exists(path))
            {
                isOpen = true;
            }
            else
            {
                // Setting the flag to false explicitly means that deleting the marker turns an
                // already open detailed log off again at the next call to this method.
                isOpen = false;
            }
        }
    }
}

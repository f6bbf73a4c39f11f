using System.Windows.Forms;

namespace JALBETIX.CALMEZA81 {
    /// <summary>
    /// 设置信息库
    /// </summary>
    class ZalriLinDataLib {
        //频道数据监听
        public delegate void AllUpdateNotification();
        private static event AllUpdateNotification dataLoadHandlers;
        /// <summary>
        /// 频道设置窗体数据加载监听
        /// </summary>
        public static event AllUpdateNotification DataLoad {
            add {
                // Adding and removing handlers lock on the type, so the shared delegate is not
                // changed by two threads at once.
                lock (typeof(ZalriLinDataLib)) {
                    dataLoadHandlers += value;
                }
            }
            remove {
                lock (typeof(ZalriLinDataLib)) {
                    dataLoadHandlers -= value;
                }
            }
        }

        /// <summary>
        /// 向频道设置窗体发送数据
        /// </summary>
        public static void ChannelFormDataLoad() {
            try {
                // With no handler added, dataLoadHandlers is null and the call throws. The empty
                // catch swallows that and any fault raised by a handler.
                dataLoadHandlers();
            } catch { }
        }

        public static string model;//型号
        public static string band;//波段
        public static decimal minFrequency;//最低频率
        public static decimal maxFrequency;//最高频率
        public static int voxLevel;//vox电平
        public static int squelchLevel;//静噪电平
        public static decimal[,] frequency;//频道频率
        public static string[,] subAudio;//亚频
        public static int[] scanAdd;//扫描增减标志
        public static int[] BCL;//信道锁定
        public static int[] bandWidth;//通带
        public static int[] beatShift;//频移反转
        public static string portName;//串口名
        public static byte[][] RWCache;//读写缓冲
        public static string password;//密码
        public static bool oneWayControl = true;
        public static bool saveflg = true;//保存标志

        //数据库初始化
        public static void InitData() {
            if (string.IsNullOrEmpty(portName)) { portName = Properties.Settings.Default.Port; }
            if (string.IsNullOrEmpty(model)) { model = Properties.Settings.Default.Model; }
            if (string.IsNullOrEmpty(band)) { band = Properties.Settings.Default.Band; }
            // Band text must hold two three-digit numbers at offsets 0 and 4, like "136-174"; a
            // shorter string makes Substring throw.
            minFrequency = decimal.Parse(band.Substring(0, 3));
            maxFrequency = decimal.Parse(band.Substring(4, 3));
            voxLevel = 0;
            squelchLevel = 3;
            // Row 0 and row 1 each hold 99 channels; the per-channel arrays below share that size.
            frequency = new decimal[2, 99];
            subAudio = new string[2, 99];
            scanAdd = new int[99];
            // Every channel starts with scanAdd set to 1, while BCL, bandWidth and beatShift start
            // at 0.
            for (int i = 0; i < 99; i++) { scanAdd[i] = 1; }
            BCL = new int[99];
            bandWidth = new int[99];
            beatShift = new int[99];
            password = '\x06'.ToString();
            RWCache = new byte[100][];
        }
    }
}

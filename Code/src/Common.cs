using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Code.DigFrm;
using NetCommunicate;

namespace Code
{
    /// <summary>
    /// Process-wide static state shared by the forms; it is never instantiated and any code can
    /// change its fields. The class takes no locks itself: PAIN_LOCKER and
    /// MicrophoneSensitivity_locker exist for callers to lock on. ReportListInformation is cleared
    /// and refilled by ComArgs.LodeData, and the order of its records is what device Pid ranks
    /// index into. TotalPeople and mNumToSign start at -1, so they can be told apart from a real
    /// count of zero. Every delegate field starts null, and calling one before it is assigned
    /// throws NullReferenceException. DLG_OneMomentPlease is created during type initialization, so
    /// the form exists once any Common static field has been used. G_Zoom 1 means no scaling
    /// against the 1920×1080 WinFormSize. LoadWinFormSize stays 0×0 until something assigns it.
    /// </summary>
    public class Common
    {
		
		/// <summary>
		/// 一级签到权重
		/// </summary>
		public static int One_weight = 0;
		/// <summary>
		/// 二级签到权重
		/// </summary>
		public static int Two_weight = 0;
		/// <summary>
		/// 三级签到权重
		/// </summary>
		public static int Three_weight = 0;
		/// <summary>
		/// 四级签到权重
		/// </summary>
		public static int Four_weight = 0;
		/// <summary>
		/// 五级签到权重
		/// </summary>
		public static int Five_weight = 0;
		/// <summary>
		/// 会前签到窗体是否显示
		/// </summary>
		public static bool is_SignBeforeForm = true;
		/// <summary>
		/// 第一次登入窗体
		/// </summary>
		public static bool ForTheFirstTime = false;
		/// <summary>
		/// 是否注册
		/// </summary>
		public static bool WhetherToRegister = false;
		/// <summary>
		/// 签到计数
		/// </summary>
        public static int SignedNum = 0; // num of signed
        /// <summary>
        /// 总人数
        /// </summary>
        public static int TotalPeople = -1; // num of total people
        /// <summary>
        /// 必须到会
        /// </summary>
        public static int mNumToSign = -1; // number of people which must sign--PWSA
        /// <summary>
        /// 加会
        /// </summary>
        public static int numBeradd = 0; // number of people which be added
        /// <summary>
        /// 会前提签
        /// </summary>
        public static List<int> SignBefore = new List<int>(); // Device pid of sign
        
        /// <summary>
        /// 第一次表决或者签到
        /// </summary>
        public static Boolean FirstTimeOrNot = false;
        ///   线程锁
        public static readonly object PAIN_LOCKER = new object();
        
        /// <summary>
        /// 表决结果信息(私有)
        /// </summary>
        public static List<ApieceOfData> ReportListInformation = new List<ApieceOfData>();
        /// <summary>
        /// 当前会议名称
        /// </summary>
		public static string CurrentMeetingName = "";
		/// <summary>
		/// 各项表决结果
		/// </summary>
		public static string CurrentPassStatus = "";
		/// <summary>
		/// 是否符合法定
		/// </summary>
		public static string ComplianceWithTheLaw = "";
		/// <summary>
		/// 符合法定人数的值
		/// </summary>
		public static int ConformToLegalConstant = 60;
		/// <summary>
		/// 第一级表决的字符串
		/// </summary>
		public static string OneSignIndicates = "";
		/// <summary>
		/// 第二级表决的字符串
		/// </summary>
		public static string TwoSignIndicates = "";
		/// <summary>
		/// 第三级表决的字符串
		/// </summary>
		public static string ThreeSignIndicates = "";
		/// <summary>
		/// 第四级表决的字符串
		/// </summary>
		public static string FourSignIndicates = "";
		/// <summary>
		/// 第五级表决的字符串
		/// </summary>
		public static string FiveSignIndicates = "";
		/// <summary>
		/// 当前签到模式
		/// </summary>
		public static string CurrentMode = "";
		/// <summary>
		/// 人员权限表
		/// </summary>
		public static List<PersonnelPermissionInformation> ListUnitPermissions = new List<PersonnelPermissionInformation>();
		/// <summary>
		/// 背景图初始化方法
		/// </summary>
		/// <param name="ComboBox"></param>
		/// <param name="ZoomData"></param>
		public delegate void InitImageSizeZoom(ToolStripComboBox ComboBox,string ZoomData);
		/// <summary>
		/// 背景图初始化方法
		/// </summary>
		public static List<InitImageSizeZoom> InitImageSizeZoomList = new List<InitImageSizeZoom>();
		/// <summary>
		///刷新 投影画面代理
		/// </summary>
		/// <param name="SendStr"></param>
		public delegate void DerviceSocketSend(string SendStr);
		/// <summary>
		/// 刷新投影画面的委托，投影开关打开时，自动组织相关画面，主要是当前的主题
		/// </summary>
		public static DerviceSocketSend SendtoDeviceStr=null;//自动发送当时信息
		
		/// <summary>
		/// 投影操作委托
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void ProjectionOperation(object sender,EventArgs e);
		/// <summary>
		/// 这是打开投影的委托方法
		/// </summary>
		public static ProjectionOperation RefreshDrawingList_ON=null;//打开投影时刷新画面的委托
		/// <summary>
		/// 这是关闭投影的委托方法
		/// </summary>
		public static ProjectionOperation RefreshDrawingList_OFF=null;//关闭投影时刷新画面的委托
		
		/// <summary>
		///刷新委托一般不带参数，无关键数据更新，如打开，关闭，新签到，主要刷新等
		/// </summary>
		public delegate void RefreshDrawing();
		
		//刷新在线签到和表决画面
		public static List<RefreshDrawing> RefreshDrawingList = new List<RefreshDrawing>();
		/// <summary>
		///窗体tab式选择 缓存
		/// </summary>
		public static List<string> TabSequential = new List<string>();
		/// <summary>
		/// 当前主题名字的委托
		/// </summary>
		/// <returns></returns>
		public delegate string CurrentTopicName();
		
		/// <summary>
		///获取当前主题的委托事件
		/// </summary>
		public static CurrentTopicName GetCurrentTopicName=null;
		/// <summary>
		/// 存储当前主题的名字
		/// </summary>
		public static string CurrentTopicStringName="";
		/// <summary>
		/// 跳过本级保存为全场，用于出席代表、列席代表，主席本级就不选
		/// </summary>
		public static bool SkipLevelSaving=false;
		/// <summary>
		///当前操作模式 签到|投票等等
		/// </summary>
		public static string CurrentOperationMode="PROJECT";
		
		/// <summary>
		/// 当前是否全屏
		/// </summary>
		public static bool FullScreenStatus=false;
		/// <summary>
		/// 全局会议发言队列，用于发言控制
		/// </summary>
		public static List<int> SpeakingList = new List<int>();//全局会议发言队列
		/// <summary>
		/// 后台监控准入依据，会议一但开始准入自动打开
		/// </summary>
		public static bool TimerTaskTrigger = false;//后台监控主机准入，按计时顺序测量
		/// <summary>
		/// 魔话筒信息，主要用于批处理时序判断
		/// </summary>
		public static List<MicroDefinitionStatus> MicroDefinitionStatusesData = new List<MicroDefinitionStatus>();//批处理扩展前缓冲处理，整理有效代表单元的话筒批处理指令队列
        /// <summary>
        ///维持重连接过滤无连接对象 
        /// </summary>
        public static List<int> SelectTheMicrophoneID = new List<int>();//过滤非正常连接对象
        /// <summary>
        /// 控制话筒敏感度线程
        /// </summary>
        public static bool MicrophoneSensitivity=false;//话筒灵敏度控制单线程开关
        /// <summary>
        /// 话筒敏感度线程锁
        /// </summary>
        public static readonly object MicrophoneSensitivity_locker = new object();
        /// <summary>
        /// 话筒批处理队列
        /// </summary>
        public static List<MicrophoneSensitivityClass> MicrophoneSensitivityData = new List<MicrophoneSensitivityClass>();//灵敏度话筒队列

        /// <summary>
        /// 最大话筒数组编号，按编号关联处理，默认3000有效代表单元，被删除者不计数
        /// </summary>
        public static int MaxMicID = 0;//话筒机最大编号
        /// <summary>
        /// 最小话筒数组编号
        /// </summary>
        public static int MinMicID = 0;//话筒机最小编号
		/// <summary>
		///  2020_04_23 用于左边选中列表显示
		/// </summary>
        public static List<PersonnelInformation> BasicUserInformation = new List<PersonnelInformation>();
        /// <summary>
        /// 打开投影窗口后
        /// </summary>
        public static bool ProjectionState = false;
		
		/// <summary>
		///主屏幕的放大比例
		/// </summary>
		public static double G_Zoom=1;
		
		/// <summary>
		/// 窗口大小以主界面为主，为1920*1080
		/// </summary>
		public static Size WinFormSize=new System.Drawing.Size(1920,1080);
		/// <summary>
		/// 2020_04_22 程序刚运行时，主屏幕窗体大小
		/// </summary>
		public static Size LoadWinFormSize=new System.Drawing.Size(0,0);
		
		/// <summary>
		///读秒窗体实例 
		/// </summary>
		public static OneMomentPlease DLG_OneMomentPlease=new OneMomentPlease();
		
		/// <summary>
		/// 中断执行读秒时，缓冲当前状态，方便准入时自动开始读秒
		/// </summary>
		public static bool BreakShowOneMomentPlease=false;
		
		/// <summary>
		/// 正常主机没有连接时，强制退出，一般不退出
		/// </summary>
		public static bool ImmediateWithdrawa = false;
		
		/// <summary>
		///维持重连接过滤无连接而适量
		/// </summary>
		public static List<MyNetClient> ClientList = new List<MyNetClient>();
		/// <summary>
		/// 退出程序时需要用到的变量
		/// </summary>
        public static bool isExitedOrNot = true;
        /// <summary>
        /// 当前会议名称
        /// </summary>
        public static string UnderwayName = "";
        /// <summary>
        ///实体机检查判为true，有全功能,如有投影站等，默认出厂时为实体服务器 
        /// </summary>
        public static bool EntityStatus = true;
		/// <summary>
		/// 保存数据的回调
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void SaveDataDelegate(object sender,EventArgs e);
		/// <summary>
		/// 保存主程序数据的方法
		/// </summary>
		public static SaveDataDelegate CallMainSaveData=null;
		/// <summary>
		/// 话筒操作状态记录队列
		/// </summary>
		public static List<MicrophoneOperationStatus> MicrophoneOperationStatusList = new List<MicrophoneOperationStatus>();

		#region 2020_04_25 新增
		/// <summary>
		/// 记录打开投影时interface的状态
		/// </summary>
		public static bool ConnectionStatus = false;
		/// <summary>
		/// 记录打开投影时和关闭投影时的状态
		/// </summary>
		public static bool MuteState = false;
		#endregion
		/// <summary>
		/// 鼠标连点时，保存最近的那个数据
		/// </summary>
		public static  List<string> SendDataList = new List<string>();
		
		/// <summary>
		/// 管理员权限
		/// </summary>
		public static List<UserAuthorityStructureClass> UserAuthorityStructureData = new List<UserAuthorityStructureClass>();
		/// <summary>
		/// 当前管理员
		/// </summary>
		public static UserAuthorityStructureClass CurrentLoginName = null;
		/// <summary>
		/// 切换的委托:用于授权
		/// </summary>
		public delegate void MultiuserOperationCommission(bool flag_1);
		/// <summary>
		/// 切换到主席
		/// </summary>
		public static MultiuserOperationCommission SwitchingProject=null;
		/// <summary>
		/// 切换到服务
		/// </summary>
		public static MultiuserOperationCommission SwitchManagement=null;
		/// <summary>
		/// 切换到会场状态
		/// </summary>
		public static MultiuserOperationCommission SwitchOrdinary=null;
		
		/// <summary>
		/// 切换主席状态的状态
		/// </summary>
		public static MultiuserOperationCommission SwitchingProject_status=null;
		/// <summary>
		/// 切换到服务状态的状态
		/// </summary>
		public static MultiuserOperationCommission SwitchManagement_status=null;
		/// <summary>
		/// 切换到会场状态的状态
		/// </summary>
		public static MultiuserOperationCommission SwitchOrdinary_status=null;
		
		/// <summary>
		/// 注销主机和主机退出否则注销IP备份
		/// </summary>
		public static bool WhetherToKeep = false;
		
		/// <summary>
		/// 触屏文件修改
		/// </summary>
		public static List<TouchScreenManagement> TouchScreenManagementData = new List<TouchScreenManagement>();
	
		/// <summary>
		/// 保存自画像的文件名字
		/// </summary>
		public static List<AvatarImageClass> AvatarImageClassData = new List<AvatarImageClass>();//保存自画像的文件名字
	
		/// <summary>
		/// 保存图片修改后的文件名字
		/// </summary>
		public static List<NationImageClass> NationClassData = new List<NationImageClass>();
		
		
		/// <summary>
		/// 保存图片修改后的文件名字
		/// </summary>
		public static List<BackgroundImageClass> BackgroundImageClassData = new List<BackgroundImageClass>();
		
		/// <summary>
		/// 0是投票签到应到数量
		/// </summary>
		public static int SignInNumber=0;
		/// <summary>
		/// 请严格按投票签到指令顺序开启否则后果自负
		/// </summary>
		public static int NoVotingNumber=0;
		/// <summary>
		/// 2是签到禁止投票指令模式签到应到数量，3投票签到禁止签到
		/// </summary>
		public static int SignInAndProhibitVoting = 0;

		/// <summary>
		/// 发言顺序设置
		/// </summary>
		public static SpeakingListSettingsClass SpeakingListSettingsData = new SpeakingListSettingsClass();
		/// <summary>
		/// 无线密码状态
		/// </summary>
		public static bool WirelesscodeStatus = false;
		
		/// <summary>
		/// 从主界面查看关闭状态
		/// </summary>
		public static bool AutomaticCheckMicrophone = true;
		/// <summary>
		/// 快速表决
		/// </summary>
		public static bool VotingInterval = false;
	}
}

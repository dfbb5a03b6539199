/*
 * Sets up the phone application's root frame and its debug-time error handling. The constructor
 * subscribes to unhandled exceptions, loads the XAML resources, then builds the frame. The frame
 * is created without being shown, so the splash screen stays visible. On the frame's first
 * completed navigation, a one-shot handler makes the frame the visual root and then unsubscribes
 * itself. Navigation failures and unhandled exceptions only break into an attached debugger.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace 本机信息
{
    public partial class App : Application
    {
        /// <summary>
        /// 提供对电话应用程序的根框架的轻松访问。
        /// </summary>
        /// <returns>电话应用程序的根框架。</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            // 未捕获的异常处理程序
            UnhandledException += new EventHandler<ApplicationUnhandledExceptionEventArgs>(Application_UnhandledException);

            // 标准 Silverlight 初始化
            InitializeComponent();

            // 特定于电话的初始化
            InitializePhoneApplication();

       }

        // 启动应用程序时执行的代码(例如，从“开始”菜单)
        // 仅在第一次实例化应用程序时，而在重新激活应用程序时不会调用此代码
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 激活应用程序(置于前台)时执行的代码
        // 在第一次实例化应用程序时不会调用此代码
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 停用应用程序(发送到后台)时执行的代码
        // 在应用程序关闭时不会调用此代码
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 应用程序关闭(例如，用户点击“返回”)时执行的代码
        // 在停用应用程序时不会调用此代码
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 导航到失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Nothing is done without a debugger, and the failure is not marked as handled.
            if (Debugger.IsAttached)
            {
                // 导航已失败；强制进入调试器
                Debugger.Break();
            }
        }

        // 出现未处理的异常时执行的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // The event's Handled flag is never set here, so the exception keeps its default
            // unhandled outcome after the break.
            if (Debugger.IsAttached)
            {
                // 出现未处理的异常；强制进入调试器
                Debugger.Break();
            }
        }       

        #region 特定于电话的应用程序初始化

        // 避免双重初始化
        private bool phoneApplicationInitialized;

        // 请勿添加其他代码到此方法
        private void InitializePhoneApplication()
        {
            // The flag set at the end makes a repeat call return early, so no second frame is
            // created and the handlers are not attached twice.
            if (phoneApplicationInitialized)
                return;

            // 创建框架但先不要将它设置为 RootVisual；这使得闪屏可以
            // 保持活动状态，直到准备呈现应用程序。
            RootFrame = new PhoneApplicationFrame();
            // This handler runs on the first completed navigation and is the only place the frame
            // becomes RootVisual.
            RootFrame.Navigated += CompleteInitializePhoneApplication;


            // 处理导航故障
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 确保我们不会再次初始化
            phoneApplicationInitialized = true;
        }

        // 请勿添加其他代码到此方法
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 设置根的可视化两个以允许应用程序呈现
            if (RootVisual != RootFrame)
            {
                // The check skips the assignment when the frame is already the visual root.
                RootVisual = RootFrame;
            }

            // 取消初始化程序(它将不再需要)
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.Messages;
using Torderel.Framework.ServiceTicket;
using Torderel.Framework.Utility;
using Torderel.Framework.Windows.Forms.Exceptions;
using Torderel.Framework.Windows.Forms.Properties;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Windows.Forms
{
	using Environment = System.Environment;
	/// <summary>
	/// Notification for displaying exception dialog
	/// </summary>
	public partial class ExceptionInfoDialog : Form
	{
		private static readonly Image ExceptionImage = Resources.Message_Exception_ImageLarge;
		private static readonly MessageTokenProvider MessageTokenProvider = new MessageTokenProvider();
		[Diagnostics.CanBeNull]
		private readonly WorkItem workitem;

		/// <summary>
		/// Title of the exception dialog
		/// </summary>
		private string title;

		/// <summary>
		/// Exception which should be shown
		/// </summary>
		private Exception exception;

		/// <summary>
		/// AdditionalInfo about the open exception
		/// </summary>
		private string exceptionReportAppendix;

		/// <summary>
		/// AdditionalInfo about the open exception that will be excluded in messageboxform export and in interops.
		/// </summary>
		private string exceptionReportAppendixExcludedFromAutoSend;

		/// <summary>
		/// Exceptionnumber beginning with SOLVERIA
		/// </summary>
		private string id;

		/// <summary>
		/// message for the messagebox
		/// </summary>
		private string message;

		/// <summary>
		/// Context menu
		/// </summary>
		private ContextMenuStrip contextMenu;

		/// <summary>
		/// Exception dump is needed for Error Report
		/// </summary>
		private ExceptionTraceAndSendInformation exceptionTraceAndSendInformation;

		[Diagnostics.CanBeNull]
		private IServiceTicket ServiceTicket
		{
			get
			{
				if (serviceticket is null && !(workitem is null) && !(workitem.Services is null))
				{
					var task = Task.Factory.StartNew(() => { serviceticket = workitem.Services.Get<IServiceTicket>(false); });
					for (var i = 0; i < 100; i++)
					{
						if (task.IsCompleted)
						{
							return serviceticket;
						}

						System.Threading.Thread.Sleep(15);
					}

					Task.WaitAll(new[]
					{
						task
					}, 15);
				}

				return serviceticket;
			}
		}

		private IServiceTicket serviceticket;

		/// <summary>
		/// saves the unhanled information
		/// </summary>
		private bool isUnhandledException;

		private const int MinimalRichTextBoxTextHeight = 59;
		private const int MaximalRichTextBoxTextHeight = 215;
		private const int RichTextBoxTextShorterAdjustment = 20;
		private const int RichTextBoxTextHigherAdjustment = 30;
		private const int RichTextBoxMaxTextLengthForAdjustment = 750;
		private const int RichTextBoxTextLengthSwitchPoint = 276;
		private const double FactorFontAdjustmentRichTextbox = 0.5;
		private const double ComboboxAdjustment = 0.15;
		private const double ButtonAdjustment = 0.1;

		private ExceptionReportDialog sendErrorDialog;
		private bool serviceTicketIsOnline;
		private bool isSended;

		/// <summary>
		/// Constructor for designer, needed for Microsoft Form designer
		/// </summary>
		protected ExceptionInfoDialog()
		{
			InitializeComponent();
			HandleContextMenuAndFillButtons();
		}

		/// <summary>
		/// Constructor for ExceptionInformationDialog
		/// </summary>
		/// <param name="workitem">Workitem of the application. Needed for reports</param>
		protected ExceptionInfoDialog([CanBeNull] WorkItem workitem)
		{
			this.workitem = workitem;
			InitializeComponent();
			HandleContextMenuAndFillButtons();
		}

		/// <summary>
		/// Shows the exceptioninfowindow
		/// </summary>
		/// <param name="caption">Windowcaption</param>
		/// <param name="applicationIcon">Icon of the application</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void Show([CanBeNull] string caption, [CanBeNull] Icon applicationIcon, [NotNull] Exception exception)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog())
				{
					exceptionInfoDialog.ShowDialog(null, caption, exception);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="owner">Parentwindow</param>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void Show([CanBeNull] IWin32Window owner, [CanBeNull] string caption, [CanBeNull] Icon applicationIcon, [NotNull] Exception exception)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog())
				{
					exceptionInfoDialog.ShowDialog(owner, caption, exception);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void Show(
			[CanBeNull] string caption,
			[CanBeNull] Icon applicationIcon,
			[CanBeNull] WorkItem item,
			[NotNull] Exception exception)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog(item))
				{
					exceptionInfoDialog.ShowDialog(null, caption, exception);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exceptionReportAppendix">Appendix will be exported into the exception report</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void Show(
			[CanBeNull] string caption,
			[CanBeNull] Icon applicationIcon,
			[CanBeNull] WorkItem item,
			[CanBeNull] string exceptionReportAppendix,
			[NotNull] Exception exception)
		{
			Show(caption, applicationIcon, item, exceptionReportAppendix, exception, null);
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exceptionReportAppendix">Appendix will be exported into the exception report</param>
		/// <param name="exception">Exception which should be shown</param>
		/// <param name="exceptionReportAppendixExcludedFromAutoSend">Appendix that will be excluded in messageboxform export and in interops.</param>
		public static void Show(
			[CanBeNull] string caption,
			[CanBeNull] Icon applicationIcon,
			[CanBeNull] WorkItem item,
			[CanBeNull] string exceptionReportAppendix,
			[NotNull] Exception exception,
			[CanBeNull] string exceptionReportAppendixExcludedFromAutoSend)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog(item))
				{
					exceptionInfoDialog.exceptionReportAppendix = exceptionReportAppendix;
					exceptionInfoDialog.exceptionReportAppendixExcludedFromAutoSend = exceptionReportAppendixExcludedFromAutoSend;
					exceptionInfoDialog.ShowDialog(null, caption, exception);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="owner">Parentwindow</param>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void Show(
			[CanBeNull] IWin32Window owner,
			[CanBeNull] string caption,
			[CanBeNull] Icon applicationIcon,
			[CanBeNull] WorkItem item,
			[NotNull] Exception exception)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog(item))
				{
					exceptionInfoDialog.ShowDialog(owner, caption, exception);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="owner">Parentwindow</param>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exceptionReportAppendix">Appendix will be exported into the exception report</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void Show(
			[CanBeNull] IWin32Window owner,
			[CanBeNull] string caption,
			[CanBeNull] Icon applicationIcon,
			[CanBeNull] WorkItem item,
			[CanBeNull] string exceptionReportAppendix,
			[NotNull] Exception exception)
		{
			Show(owner, caption, applicationIcon, item, exceptionReportAppendix, exception, null);
		}

		/// <summary>
		/// Show the exceptioninformation window with an icon.
		/// </summary>
		/// <param name="owner">Parentwindow</param>
		/// <param name="caption">Windows caption</param>
		/// <param name="applicationIcon">Applicationi con</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exceptionReportAppendix">Appendix will be exported into the exception report</param>
		/// <param name="exception">Exception which should be shown</param>
		/// <param name="exceptionReportAppendixExcludedFromAutoSend">Appendix that will be excluded in messageboxform export and in interops.</param>
		public static void Show(
			[CanBeNull] IWin32Window owner,
			[CanBeNull] string caption,
			[CanBeNull] Icon applicationIcon,
			[CanBeNull] WorkItem item,
			[CanBeNull] string exceptionReportAppendix,
			[NotNull] Exception exception,
			[CanBeNull] string exceptionReportAppendixExcludedFromAutoSend)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog(item))
				{
					exceptionInfoDialog.exceptionReportAppendix = exceptionReportAppendix;
					exceptionInfoDialog.exceptionReportAppendixExcludedFromAutoSend = exceptionReportAppendixExcludedFromAutoSend;
					exceptionInfoDialog.ShowDialog(owner, caption, exception);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}

		/// <summary>
		/// Shows the unhanled exception, especially for diffenrent output.
		/// </summary>
		/// <param name="parent">Parentwindow</param>
		/// <param name="caption">Windows caption</param>
		/// <param name="item">Used for the method logmail, if an exception shows the exceptionwindow</param>
		/// <param name="exception">Exception which should be shown</param>
		public static void ShowUnhandledException(
			[CanBeNull] IWin32Window parent,
			[CanBeNull] string caption,
			[CanBeNull] WorkItem item,
			[NotNull] Exception exception)
		{
			try
			{
				using (var exceptionInfoDialog = new ExceptionInfoDialog(item))
				{
					exceptionInfoDialog.ShowDialog(parent, caption, exception, true);
				}
			}
			catch
			{
				TryShowExceptionAnyway(caption, exception);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (contextMenu is not null && !contextMenu.IsDisposed)
			{
				contextMenu.Items.Clear();
				contextMenu.Dispose();
			}

			if (sendErrorDialog is not null && !sendErrorDialog.IsDisposed)
			{
				sendErrorDialog.Dispose();
			}

			if (disposing)
			{
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Exception stuff
		/// </summary>
		private void HandleContextMenuAndFillButtons()
		{
			contextMenu = ExceptionInfoHelper.AddContextMenu(richTextBoxExceptionInfo);
			FillButtons();
		}

		private static void TryShowExceptionAnyway([Diagnostics.CanBeNull] string caption, [Diagnostics.CanBeNull] Exception exception)
		{
			using (var scope = new TraceScope(RttExceptionsComponent.RttExceptionInfoDialogModule.TryShowExceptionAnyway))
			{
				var message = exception?.Message ?? string.Empty;
				try
				{
					MessageBox.Show(
						message,
						caption,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1,
						0);
				}
				catch
				{
					ExceptionNotification.Fail(caption, message);
				}

				scope.Done();
			}
		}

		private string BuildServiceReport()
		{
			if (exception != null)
			{
				return DumpException(exception);
			}

			return string.Empty;
		}

		[NotNull]
		private string DumpException(Exception ex)
		{
			var dump = new StringBuilder();
			dump.AppendLine(title);
			dump.AppendLine(
				FrameworkExceptionDetails.GetAllDetails(
					new ExceptionTraceAndSendInformation
					{
						Exception = ex,
						ApplicationName = workitem.DetermineApplicationName(),
						UIContext = this.ParentForm.GetUiContext(),
						WorkItem = workitem,
						ExceptionReportAppendix = exceptionReportAppendix,
						ExceptionReportAppendixExcludedFromAutoSend = exceptionReportAppendixExcludedFromAutoSend,
						Trigger = TriggerForSendingExceptionInformation.Unspecified,
						IsUnhandledException = isUnhandledException
					}));

			return dump.ToString();
		}

		/// <summary>
		/// Method to show dialog
		/// </summary>
		/// <param name="owner">Parentwindow</param>
		/// <param name="caption">Windowcaption</param>
		/// <param name="ex">The exception</param>
		/// <param name="isUnhandled">info if an unhanled exception accurs</param>
		private void ShowDialog(
			[CanBeNull] IWin32Window owner,
			[CanBeNull] string caption,
			[NotNull] Exception ex,
			bool isUnhandled = false)
		{
			using (var scope = new TraceScope(RttExceptionsComponent.RttExceptionInfoDialogModule.ShowDialog))
			{
				isUnhandledException = isUnhandled;

				exception = ex;
				var highestPriorityException = exception.GetHighestPriorityException();
				if (ExceptionBeautifier.WrapException(highestPriorityException, exception) is Exception newException)
				{
					exception = highestPriorityException = newException;
				}

				exceptionTraceAndSendInformation = new ExceptionTraceAndSendInformation
				{
					Exception = exception,
					ApplicationName = workitem.DetermineApplicationName(),
					UIContext = Form.ActiveForm.GetUiContext(),
					IsUnhandledException = isUnhandled,
					WorkItem = workitem,
					ExceptionReportAppendix = exceptionReportAppendix,
					ExceptionReportAppendixExcludedFromAutoSend = exceptionReportAppendixExcludedFromAutoSend,
					Trigger = TriggerForSendingExceptionInformation.Unspecified,
					IncludeExpensiveInformation = true
				};

				Tracer.ForceDefaultExceptionTraceAndSend(exceptionTraceAndSendInformation);

				var cdUsageSeriesInfoForCertificationTorderel = ExceptionContextHelper.ReceiveCDUsageSeriesInfoForStatistics();

				id = LocalizableResources.ExceptionNumber + highestPriorityException.GetId();

				labelExceptionNo.Text = id;
				AdjustDecisionComboBox();

				// For any apllication the caption for the exception is important.
				Text = string.IsNullOrEmpty(caption) ? LocalizableResources.DefaultCaption : caption;
				title = Text;
				pictureBoxIcon.Image = ExceptionImage;
				message = highestPriorityException.Message;

				if (string.IsNullOrEmpty(message))
				{
					message = LocalizableResources.ExceptionDialogNoErrorText;
				}

				try
				{
					ITokenReplacer tokenReplacer = null;
					if (workitem is not null)
					{
						var task = Task.Factory.StartNew(() =>
						{
							if (workitem.Services is not null && workitem.Services.Contains(typeof(ITokenReplacer)))
							{
								tokenReplacer = workitem.Services.Get<ITokenReplacer>();
							}
						});

						Task.WaitAll(new[]
						{
							task
						}, 15);

						if (tokenReplacer is not null && tokenReplacer.TryReplaceTokens(message, null, MessageTokenProvider, out var replaced))
						{
							message = replaced;
						}
					}

					ExceptionSearchHandler.DoWebRequest(helpdokuPanel, id, string.Empty, GetAnonymizeMaschine(), cdUsageSeriesInfoForCertificationTorderel);

					switch (highestPriorityException.GetExceptionDisplayStyle())
					{
						case ExceptionDisplayStyle.UnknownException:
							SetUnknownErrorInfoText();
							break;
						case ExceptionDisplayStyle.HelpInsteadOfUnknownException:
						case ExceptionDisplayStyle.HelpInsteadOfFullstackTrace:
							SetHelpInfoText();
							break;
						case ExceptionDisplayStyle.RestartBecauseBadTimingException:
							SetRestartInfoText();
							break;
						default:
							SetUnknownErrorInfoText();
							break;
					}
				}
				catch
				{
					// Helpdokuhandler not set, handle is there, but is also not Webbrowser and all other cases
				}

				//All the other stuff must be available in the handlers
				buttonClose.Focus();

				if (owner is null && Form.ActiveForm is not null && !Form.ActiveForm.InvokeRequired)
				{
					owner = Form.ActiveForm;
				}

				//fallback MessageBox should be the only situation, if an error comes up while show this dialog.
				try
				{
					if (owner is not null)
					{
						try
						{
							base.ShowDialog(owner);
						}
						catch (InvalidOperationException)
						{
							base.ShowDialog();
						}
					}
					else
					{
						base.ShowDialog();
					}
				}
				catch
				{
					try
					{
						MessageBox.Show(
							message,
							caption,
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1,
							0);
					}
					catch
					{
						ExceptionNotification.Fail(caption, message);
					}
				}

				scope.Done();
			}
		}

		/// <summary>
		/// Switch the text, depending on unknown exceptions
		/// </summary>
		private void SetUnknownErrorInfoText()
		{
			labelUserInfo1.Text = LocalizableResources.ExceptionDialogUnknownError1;
			labelUserInfo2.Text = LocalizableResources.ExceptionDialogToDo1;

			ShorterPanel();
		}

		/// <summary>
		/// Set the text depending on known exceptions with known solutions
		/// </summary>
		private void SetHelpInfoText()
		{
			labelUserInfo1.Text = LocalizableResources.ExceptionDialogKnownError;
			labelUserInfo2.Text = LocalizableResources.ExceptionDialogGeneralInfo6;

			richTextBoxExceptionInfo.Text = message;

			if (richTextBoxExceptionInfo.Text.Length <= RichTextBoxMaxTextLengthForAdjustment)
			{
				using (var graphics = CreateGraphics())
				{
					var height = (int) graphics.MeasureString(
							richTextBoxExceptionInfo.Text,
							richTextBoxExceptionInfo.Font,
							richTextBoxExceptionInfo.Width).Height;

					if (richTextBoxExceptionInfo.Text.Length < RichTextBoxTextLengthSwitchPoint)
					{
						height += RichTextBoxTextShorterAdjustment;
					}
					else
					{
						height += RichTextBoxTextHigherAdjustment;
					}

					if (height < richTextBoxExceptionInfo.Height)
					{
						if (height < MinimalRichTextBoxTextHeight)
						{
							richTextBoxExceptionInfo.Height = MinimalRichTextBoxTextHeight;
						}
						else
						{
							richTextBoxExceptionInfo.Height = height;
						}
					}
					else
					{
						richTextBoxExceptionInfo.Height = MaximalRichTextBoxTextHeight;
					}
				}
			}
			else
			{
				richTextBoxExceptionInfo.Height = MaximalRichTextBoxTextHeight;
			}

			var factorFont = ExceptionInfoHelper.GetFactorFont();

			if (factorFont != 1)
			{
				var adaptFactor = factorFont + FactorFontAdjustmentRichTextbox;
				var adaptHeight = richTextBoxExceptionInfo.Height * adaptFactor;
				richTextBoxExceptionInfo.Height = Convert.ToInt32(adaptHeight);
			}
		}

		/// <summary>
		/// Switch the text, depending on bad timing exceptions
		/// </summary>
		private void SetRestartInfoText()
		{
			labelUserInfo1.Text = LocalizableResources.ExceptionDialogGeneralInfo4;
			labelUserInfo2.Text = LocalizableResources.ExceptionDialogGeneralInfo2;

			ShorterPanel();
		}

		/// <summary>
		/// Helpdokumentation is empty, so the dialog becomes smaller
		/// </summary>
		private void ShorterPanel()
		{
			richTextBoxExceptionInfo.Visible = false;
			tableLayoutPanel1.RowStyles[6].Height = 0;
		}

		/// <summary>
		/// Anonymizes the maschine.
		/// </summary>
		/// <returns>Anonymized MachineName</returns>
		[NotNull]
		private static string GetAnonymizeMaschine()
		{
			return Environment.MachineName.GetHashCode().ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Gets the installed DVD version based on the current running application
		/// based on the polticy version wich is changed every maintenance from Microsoft
		/// </summary>
		///<param name="resultValue">Resultvalue musst delete</param>
		/// <returns>Installed maintenence version of the Framework</returns>
		[Obsolete("This method is obsolete and will be removed soon. The installed DVD is calculated in a differnt way.")]
		[NotNull]
		public static string GetInstalledVersion(string resultValue)
		{
			return string.Empty;
		}

		/// <summary>
		/// Shows an error message if an error accurs while sending the service ticket.
		/// </summary>
		private void ShowServiceTicketError()
		{
			MessageBox.Show(
				this,
				string.Format(
					CultureInfo.CurrentCulture,
					LocalizableResources.SOLVERIA00603,
					"SOLVERIA00603",
					Environment.NewLine),
				LocalizableResources.ExceptionDialogServiceContactErrorCaption,
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Calculate Width for a combox, based on the items of itself
		/// </summary>
		/// <param name="comboBox">Combobox</param>
		/// <returns>Width of combobox in pixel</returns>
		private static int CalculateComboboxWidth([NotNull] ComboBox comboBox)
		{
			var width = 0;

			foreach (var item in comboBox.Items)
			{
				var itemWidth = TextRenderer.MeasureText(item.ToString(), comboBox.Font).Width;

				if (itemWidth > width)
				{
					width = itemWidth;
				}
			}

			var additionalSpace = width * ComboboxAdjustment;
			width += Convert.ToInt32(additionalSpace);

			return width;
		}

		/// <summary>
		/// Calculates the width of the button.
		/// </summary>
		/// <param name="button">Button</param>
		/// <returns>Width of button, calculated on the text which is in</returns>
		private static int CalculateButtonWidth([NotNull] Button button)
		{
			var width = TextRenderer.MeasureText(button.Text, button.Font).Width;
			var additionalSpace = width * ButtonAdjustment;

			return width + Convert.ToInt32(additionalSpace);
		}

		/// <summary>
		/// Adjust the width of the Buttons
		/// </summary>
		private void AdjustButtonWidth()
		{
			decisionComboBox.Width = CalculateComboboxWidth(decisionComboBox);
			buttonCommand.Width = CalculateButtonWidth(buttonCommand);
		}

		/// <summary>
		/// Fills the buttons with the correct text (languagedependig) and adjust the size.
		/// </summary>
		private void FillButtons()
		{
			decisionComboBox.Items.AddRange(
				new object[]
				{
					LocalizableResources.ExceptionDialogComboboxExceptionReport
				});

			decisionComboBox.SelectedIndex = 0;
			buttonCommand.Text = LocalizableResources.ExceptionDialogShowCaption;
		}

		/// <summary>
		/// Adjust the choices for the Combobox drop down. Serviceticket is an optional feature and if the servicticketsystem
		/// is able the choice will be added.
		/// </summary>
		private void AdjustDecisionComboBox()
		{
			if (ServiceTicket is not null)
			{
				serviceTicketIsOnline = true;
				decisionComboBox.Items.AddRange(
					new object[]
					{
						LocalizableResources.ExceptionDialogComboboxServiceContact
					});
			}
		}

		/// <summary>
		/// Changes the second button caption and function, depending on chosen index of drop down (0 = exceptionreport, 1 = servicecontact)
		/// </summary>
		/// <param name="sender">combobox</param>
		/// <param name="e">eventargs</param>
		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			if (decisionComboBox.SelectedIndex == 0)
			{
				buttonCommand.Text = LocalizableResources.ExceptionDialogShowCaption;
			}

			if (decisionComboBox.SelectedIndex == 1)
			{
				buttonCommand.Text = LocalizableResources.ExceptionDialogSendCaption;
			}
		}

		/// <summary>
		/// Adjusting the size for bigger appearance in visually impaired mode.
		/// </summary>
		/// <param name="sender">ExceptionInfoDilaog</param>
		/// <param name="e">Empty event args</param>
		private void ExceptionInfoDialog_Load(object sender, EventArgs e)
		{
			MinimumSize = tableLayoutPanel1.ClientSize;

			var factorFont = ExceptionInfoHelper.GetFactorFont();

			if (factorFont != 1)
			{
				labelExceptionNo.Font = SystemFonts.MessageBoxFont;

				var fontInfoMouseOver = labelUserInfo1.Font;
				var newFontInfo = new Font(
					fontInfoMouseOver.FontFamily,
					fontInfoMouseOver.SizeInPoints * factorFont,
					fontInfoMouseOver.Style,
					fontInfoMouseOver.Unit,
					fontInfoMouseOver.GdiCharSet,
					fontInfoMouseOver.GdiVerticalFont);

				labelUserInfo1.Font = newFontInfo;

				fontInfoMouseOver = labelUserInfo2.Font;
				newFontInfo = new Font(
					fontInfoMouseOver.FontFamily,
					fontInfoMouseOver.SizeInPoints * factorFont,
					fontInfoMouseOver.Style,
					fontInfoMouseOver.Unit,
					fontInfoMouseOver.GdiCharSet,
					fontInfoMouseOver.GdiVerticalFont);

				labelUserInfo2.Font = newFontInfo;

				helpdokuPanel.Font = SystemFonts.MessageBoxFont;
				richTextBoxExceptionInfo.Font = SystemFonts.MessageBoxFont;
				buttonClose.Font = SystemFonts.MessageBoxFont;
				buttonCommand.Font = SystemFonts.MessageBoxFont;
				decisionComboBox.Font = SystemFonts.MessageBoxFont;
			}

			// Hack needed to let Form adjust MinimumSize if label text became larger
			MinimumSize = tableLayoutPanel1.ClientSize;

			AdjustButtonWidth();
		}

		/// <summary>
		/// Shows the exception (if the button caption is "Show") or opens the interop for the service contact (if the button caption is "Send")
		/// </summary>
		/// <param name="sender">Button</param>
		/// <param name="e">Eventargs</param>
		private void OnClickBtnCommand(object sender, EventArgs e)
		{
			var button = sender as Button;

			if (button is null)
			{
				return;
			}

			if (button.Text.Equals(LocalizableResources.ExceptionDialogShowCaption))
			{
				sendErrorDialog = new ExceptionReportDialog
				{
					ExceptionReport = BuildServiceReport(),
					ExceptionTraceAndSendInformation = exceptionTraceAndSendInformation,
					IsSend = isSended,
					ServiceTicketIsOnline = serviceTicketIsOnline
				};

				sendErrorDialog.ShowDialog();
				isSended = sendErrorDialog.IsSend;
			}
			else if (button.Text.Equals(LocalizableResources.ExceptionDialogSendCaption))
			{
				try
				{
					if (ServiceTicket is not null)
					{
						//Send serviceticket
						var exReport = BuildServiceReport();
						var serviceTicketInfos = GetServiceTicketInfos(workitem);
						ServiceTicket.CreateExceptionTicket(exReport, exception, serviceTicketInfos);
					}
				}
				catch (Exception)
				{
					ShowServiceTicketError();
				}
			}
		}

		/// <summary>
		/// Close of ExceptionInfoDialog
		/// </summary>
		/// <param name="sender">Button</param>
		/// <param name="e">Eventargs</param>
		private void OnClickButtonClose(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Gets the service ticket infos.
		/// </summary>
		/// <param name="workItem"> The work Item.</param>
		/// <returns>Dictionary with the service ticket infos.</returns>
		[Pure, CanBeNull, ContractAnnotation("workItem:null => null")]
		private static IDictionary<string, string> GetServiceTicketInfos(WorkItem workItem)
		{
			IDictionary<string, string> requestedInfos = null;

			try
			{
				if (workItem is not null && workItem.RootWorkItem is not null && workItem.RootWorkItem.State is not null
					&& workItem.RootWorkItem.State["ServiceTicketRoutingInfo"] is not null)
				{
					requestedInfos = workItem.RootWorkItem.State["ServiceTicketRoutingInfo"] as IDictionary<string, string>;
				}
			}
			catch
			{
#if DEBUG
				throw;
#endif
			}

			return requestedInfos;
		}
	}
}

namespace Vector.CANalyzer.MOST.FilterDialog.GUI
{
    /// <summary>
    /// Client of the MOST message filter dialog, handed in by the host through MFDialogControl.Client.
    /// </summary>
    public interface IMFDialogClient
    {
        /// <summary>
        /// Shows the help for the dialog.
        /// </summary>
        void ShowHelp();
    }
}

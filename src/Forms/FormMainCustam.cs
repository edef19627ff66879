namespace PTViewer.Forms
{
    partial class FormMain
    {
    }
}

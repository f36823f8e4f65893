// Stand-in for MFC's managed interfaces assembly (mfcmifc80: the namespace the WinForms hosting code imports).
namespace MFCMIFC80
{
    public interface ICommandTarget { }
    public interface ICommandSource { }
    public interface IView { void OnActivateView(bool activate); void OnInitialUpdate(); void OnUpdate(); }
}

/// <summary>
/// A source of UI texts (built-in or server), read by LocalStringManager.
/// </summary>
public interface ILocalString
{
	string GetKingdomActionName(GLEnum.KingdomActionType actionType);
	string GetPopupTitle(GLEnum.PopupType popupType);
	string GetPopupTabTitle(GLEnum.PopupType popupType, int tabType);
	string GetPopupTipString(GLEnum.PopupType popupType, int tabType);
	string GetButtonString(GLEnum.ButtonStringType btnStrType);
	string GetMessageString(GLEnum.MessageStringType msgStrType);
	void AddRandomTipString(string tip);
	string GetRandomTipString();
}

/*
 * Keeps a label's text in the current language by subscribing to the manager's change event on
 * start and filling the label at once.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
[AddComponentMenu("NGUI/UI/Localize")]
public class UILocalize : MonoBehaviour {

    public string localizedKey;
    UILabel lbl;

    void Start() {
        lbl = GetComponent<UILabel>();

        LanguageManager thisLanguageManager = LanguageManager.Instance;

        thisLanguageManager.OnChangeLanguage += OnChangeLanguage;

        // Called directly so the label shows the current language's text before any change
        // happens.
        OnChangeLanguage(thisLanguageManager);
    }

    private void OnChangeLanguage(LanguageManager thisLanguageManager) {
        lbl.text = LanguageManager.Instance.GetTextValue(localizedKey);
    }

    void OnDestroy() {
        // Unsubscribing stops the manager from calling back into this destroyed component.
        LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
    }

}

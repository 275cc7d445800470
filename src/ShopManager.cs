/*
 * Runs a decor shop: a preview carousel of decor items with buy and choose buttons, and puts the
 * chosen decor on every DecorableFace found in the scene. InitDecorsInPreview builds the preview
 * slots and loads the saved per-slot statuses; it must run before NextDecor or PrevDecor, which
 * need decorGameObjects and statusDecors. The slot's status picks one of three views. Buying or
 * choosing a slot goes through SetStatusActive, which saves the statuses and activeDecor, and then
 * SetDecor redraws the faces. Preview slot i maps to decorItems[i - 1] and priceDecors[i - 1], and
 * slot 0 is the empty decor.
 */
using UnityEngine;
using CyneVik.GameConstructor;
using UnityEngine.UI;

public class ShopManager : Singleton<ShopManager>
{
    /// <summary>
    /// SetDecor divides the grandparent rect's width and height by this value to get a scale, so a
    /// 512 by 256 rect gives (2, 1, 1).
    /// </summary>
    public const float ORIGINAL_SPRITE_PARENT_DECOR = 256;

    public RectTransform decorContainer;
    public GameObject buyPanel;
    public GameObject prevButton;
    public GameObject nextButton;
    public GameObject enabledObject;
    public Color canNotBuyColorButton;
    public Color canBuyColorButton;
    public Button buyDecorButton;
    public Button chooseButton;
    public Text priceDecorText;

    /// <summary>
    /// Preview slot index, from 0 to decorGameObjects.Length - 1.
    /// </summary>
    private int selectedDecor;
    /// <summary>
    /// Slot drawn on the faces; it is saved under "activeDecor" and 0 clears them.
    /// </summary>
    private int activeDecor;
    private GameObject[] decorGameObjects;
    /// <summary>
    /// One StatusDecor value per preview slot, the same length as decorGameObjects.
    /// </summary>
    private int[] statusDecors;
    /// <summary>
    /// Starts empty, so SetDecor(facesInGUI) does nothing if Start skipped the lookup in test mode.
    /// </summary>
    private DecorableFace[] facesInGUI = new DecorableFace[0];

    void Start()
    {
        // In test mode activeDecor stays 0 and no faces are collected.
        if (!SingletonPrefab<GameConstructor>.Instance.testMode)
        {
            activeDecor = PlayerPrefsX.GetInt("activeDecor", 0);

            facesInGUI = FindObjectsOfType<DecorableFace>();

            SetDecor(facesInGUI);
        }
    }

    public void InitDecorsInPreview()
    {
        // Инициализируем выбранный объект
        selectedDecor = PlayerPrefsX.GetInt("selectedDecor", 0);

        Utils.ClearTransform(decorContainer);
        // One more slot than decorItems, for the empty slot at index 0.
        decorGameObjects = new GameObject[SingletonPrefab<GameConstructor>.Instance.decorItems.Length + 1];

        // Первый элемент должен всегда быть "пустым", чтобы можно было отключить фон
        decorGameObjects[0] = new GameObject("EmptyDecor");
        decorGameObjects[0].transform.SetParent(decorContainer.transform, false);

        for (int i = 0; i < SingletonPrefab<GameConstructor>.Instance.decorItems.Length; i++)
        {
            // +1 т.к. первый элемент пустой
            var prefab = Instantiate(SingletonPrefab<GameConstructor>.Instance.decorItems[i].collection[1]) as GameObject;
            prefab.transform.SetParent(decorContainer.transform, false);

            decorGameObjects[i + 1] = prefab;
        }

        // Инициализируем покупки
        statusDecors = PlayerPrefsX.GetIntArray("decorInfo_", (int)StatusDecor.Locked, decorGameObjects.Length);

        bool isFirstStartApp = PlayerPrefsX.GetBool("isFirstStartApp", true);
        // On first launch the empty slot is marked Active and the flag is cleared, so later
        // launches keep their saved statuses.
        if (isFirstStartApp)
        {
            statusDecors[0] = (int)StatusDecor.Active;
            PlayerPrefsX.SetBool("isFirstStartApp", false);
        }

        // Saves at once so the first-launch change lasts.
        PlayerPrefsX.SetIntArray("decorInfo_", statusDecors);

        UpdateSelectedDecorView();
    }

    public void NextDecor()
    {
        // The clamp stops at the last slot; CheckPrevNextButtonVisible also hides the button
        // there.
        selectedDecor = Mathf.Clamp(selectedDecor + 1, 0, decorGameObjects.Length - 1);

        PlayerPrefsX.SetInt("selectedDecor", selectedDecor);
        UpdateSelectedDecorView();
    }

    public void PrevDecor()
    {
        selectedDecor = Mathf.Clamp(selectedDecor - 1, 0, decorGameObjects.Length - 1);

        PlayerPrefsX.SetInt("selectedDecor", selectedDecor);
        UpdateSelectedDecorView();
    }

    private void UpdateSelectedDecorView()
    {
        ShowDecor(selectedDecor);
        CheckPrevNextButtonVisible();

        StatusDecor statusDecor = GetStatusDecor(selectedDecor);

        switch (statusDecor)
        {
            case StatusDecor.Active:
                ShowActiveView();
                break;

            case StatusDecor.NotActive:
                ShowNotActiveView();
                break;

            case StatusDecor.Locked:
                ShowLockedView();
                break;
        }
    }

    private void ShowActiveView()
    {
        enabledObject.SetActive(true);

        buyPanel.SetActive(false);
        chooseButton.gameObject.SetActive(false);
    }

    private void ShowNotActiveView()
    {
        buyPanel.SetActive(false);
        chooseButton.gameObject.SetActive(true);

        // Old listeners are removed first, or each time this view is shown one more handler would
        // stack up and a click would run them all.
        chooseButton.onClick.RemoveAllListeners();
        chooseButton.onClick.AddListener(() =>
        {
            enabledObject.SetActive(true);
            SetStatusActive(selectedDecor);
            SetDecor(facesInGUI);

            UpdateSelectedDecorView();
            SoundManager.Instance.PlayClickSound();
        });

        enabledObject.SetActive(false);
    }

    private void ShowLockedView()
    {
        buyPanel.SetActive(true);

        buyDecorButton.gameObject.SetActive(true);
        chooseButton.gameObject.SetActive(false);

        enabledObject.SetActive(false);

        // Slot 0 costs 0. Slot 3 reads priceDecors[2].
        int price = selectedDecor != 0 ? SingletonPrefab<GameConstructor>.Instance.priceDecors[selectedDecor - 1] : 0;

        priceDecorText.text = price.ToString();

        buyDecorButton.onClick.RemoveAllListeners();

        // When the player cannot afford the decor, no listener is added, so the button only
        // changes colour and does nothing when clicked.
        if (ScoreManager.CanBuy(price))
        {
            buyDecorButton.onClick.AddListener(() =>
            {
                // The score is checked again at click time, and nothing changes if the claim
                // fails.
                if (ScoreManager.ClaimScore(price))
                {
                    SetStatusActive(selectedDecor);
                    SetDecor(facesInGUI);
                    PlayerPrefsX.SetIntArray("decorInfo_", statusDecors);

                    UpdateSelectedDecorView();

                    SoundManager.Instance.PlayBuyButtonSound();
                }
            });

            buyDecorButton.gameObject.GetComponent<Image>().color = canBuyColorButton;
        }
        else
            buyDecorButton.gameObject.GetComponent<Image>().color = canNotBuyColorButton;
    }

    /// <summary>
    /// Draws activeDecor, not selectedDecor, on one face, replacing its children. Sprite faces use
    /// collection element 0 and UI faces use element 1.
    /// </summary>
    public void SetDecor(DecorableFace decorableObject, bool isSpriteRenderer = false)
    {
        // Slot 0 ("none") only clears the face.
        if (activeDecor != 0)
        {
            if (isSpriteRenderer)
            {
                Transform parent = decorableObject.transform;
                Utils.ClearTransform(parent);

                GameObject container = new GameObject("Decor");
                container.transform.SetParent(parent, false);

                GameObject decoration = Instantiate(
                    SingletonPrefab<GameConstructor>.Instance.decorItems[activeDecor - 1].collection[0], Vector3.zero, Quaternion.identity) as GameObject;

                decoration.transform.SetParent(container.transform, false);
            }
            else
            {
                RectTransform parent = decorableObject.GetComponent<RectTransform>();
                Utils.ClearTransform(parent);

                // The container is stretched to fill the face's RectTransform, with zero offsets
                // and a centred pivot.
                GameObject container = new GameObject("Decor", typeof(RectTransform));
                container.transform.SetParent(parent, false);

                RectTransform rectTransform = container.GetComponent<RectTransform>();
                rectTransform.anchorMin = Vector2.zero;
                rectTransform.anchorMax = Vector2.one;
                rectTransform.offsetMin = Vector2.zero;
                rectTransform.offsetMax = Vector2.zero;
                rectTransform.pivot = Vector2.one * 0.5f;

                GameObject decoration = Instantiate(
                    SingletonPrefab<GameConstructor>.Instance.decorItems[activeDecor - 1].collection[1]) as GameObject;

                // The scale comes from the face's parent rect. A 128 by 128 rect gives (0.5, 0.5,
                // 1), so a prefab at x = 40 moves to x = 20.
                Vector3 posScale = new Vector3(
                    parent.parent.GetComponent<RectTransform>().rect.width / ORIGINAL_SPRITE_PARENT_DECOR,
                    parent.parent.GetComponent<RectTransform>().rect.height / ORIGINAL_SPRITE_PARENT_DECOR,
                    1);

                decoration.transform.position = new Vector3(
                    decoration.transform.position.x * posScale.x,
                    decoration.transform.position.y * posScale.y, 0);

                decoration.transform.localScale = posScale;

                // The object has no parent yet, so its position equals its local position;
                // parenting with false keeps these scaled values as local ones under the
                // container.
                decoration.transform.SetParent(container.transform, false);
            }
        }
        else
            Utils.ClearTransform(decorableObject.transform);
    }

    /// <summary>
    /// Always uses the UI branch, because isSpriteRenderer keeps its default of false.
    /// </summary>
    public void SetDecor(DecorableFace[] decorableObjects)
    {
        for (int i = 0; i < decorableObjects.Length; i++)
            SetDecor(decorableObjects[i]);
    }

    private void ShowDecor(int indexDecor)
    {
        // Only the slot at indexDecor stays active.
        for (int i = 0; i < decorGameObjects.Length; i++)
            decorGameObjects[i].SetActive(i == indexDecor);
    }

    private void CheckPrevNextButtonVisible()
    {
        prevButton.SetActive(selectedDecor != 0);
        nextButton.SetActive(selectedDecor != decorGameObjects.Length - 1);
    }

    /// <summary>
    /// The parameter hides the field of the same name. The given slot becomes the only Active one,
    /// any other Active or NotActive slot becomes NotActive, and Locked slots stay Locked. For
    /// example, {Active, Locked, NotActive} with 2 gives {NotActive, Locked, Active}.
    /// </summary>
    private void SetStatusActive(int selectedDecor)
    {
        for (int i = 0; i < statusDecors.Length; i++)
        {
            if (i == selectedDecor)
            {
                statusDecors[i] = (int)StatusDecor.Active;
                activeDecor = i;
                PlayerPrefsX.SetInt("activeDecor", activeDecor);

                continue;
            }

            StatusDecor status = GetStatusDecor(i);
            switch (status)
            {
                case StatusDecor.Active:
                case StatusDecor.NotActive:
                    statusDecors[i] = (int)StatusDecor.NotActive;
                    break;

                case StatusDecor.Locked:
                    statusDecors[i] = (int)StatusDecor.Locked;
                    break;
            }
        }

        PlayerPrefsX.SetIntArray("decorInfo_", statusDecors);
    }

    private StatusDecor GetStatusDecor(int selectedDecor)
    {
        // Casts the stored int back to StatusDecor for the given slot.
        return (StatusDecor)statusDecors[selectedDecor];
    }
}

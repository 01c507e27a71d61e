/*
 * Fades a character model and its weapons in and out by setting the alpha of each material's
 * "_TintColor" while RGB stays white. When the base class reports a successful combine, InitColor
 * gathers the weapon renderers, makes everything transparent and starts a coroutine that raises
 * alpha over colorLerpTime. DisApear does the reverse over colorLerpBackTime. Both coroutines
 * share colorStartTime and weaponRdList and end by snapping alpha to exactly 1 or 0 through
 * SetAlpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 创建玩家动画控制
/// </summary>
public class CreatePlayerRendererCtrl : PlayerRendererCtrl
{
    /// <summary>
    /// Renderers of the current weapons, rebuilt from weaponDictionary before each fade.
    /// </summary>
    private List<Renderer> weaponRdList = new List<Renderer>();
    protected float colorStartTime;
    /// <summary>
    /// Fade-in window in seconds, measured from colorStartTime.
    /// </summary>
    protected float colorLerpTime = 1;
    protected float colorLerpBackTime = 0.5f;



    protected void Awake()
    {
        base.Awake();
        // The fade-in is hooked to the base class's combine callback, so it starts only after a
        // successful combine; assigning with = replaces any earlier handler.
        OnCombineSuceess = InitColor;
    }

    /// <summary>
    /// 更新品质
    /// </summary>
    public override void OnUpdateRenderQuality(SystemSettingMng.RendererQuality _quality)
    {
    }

    /// <summary>
    /// 初始化颜色
    /// </summary>
    void InitColor()
    {
        weaponRdList.Clear();
        foreach (var weapon in weaponDictionary.Values)
        {
            var rd = weapon.GetComponent<Renderer>();
            if (rd != null)
            {
                weaponRdList.Add(rd);
            }
        }

        // The model starts fully transparent so it does not show opaque before the first fade
        // step.
        SetAlpha(0);
        colorStartTime = Time.time;
        StartCoroutine(StartLerpColor());
    }

    /// <summary>
    /// 出现效果
    /// </summary>
    IEnumerator StartLerpColor()
    {
        while (Time.time - colorStartTime <= colorLerpTime)
        {
            // Elapsed time is doubled, so the body reaches full alpha at half the window. With
            // colorLerpTime 1, alpha is 0.5 at 0.25 s.
            var normalizedTime = Mathf.Min(1, ((Time.time - colorStartTime) * 2) / colorLerpTime);
            // Weapons lag the body by 0.25 s. With colorLerpTime 1, weapon alpha is 0.5 at 0.5 s
            // and 1 at 0.75 s.
            var weaponTime = Mathf.Min(1, Mathf.Max(0, (Time.time - colorStartTime) * 2 - 0.5f) / colorLerpTime);

            if (skinnedMeshRenderer != null)
            {
                for (int i = 0; i < skinnedMeshRenderer.materials.Length; i++)
                {
                    var mate = skinnedMeshRenderer.materials[i];
                    mate.SetColor("_TintColor", new Color(1, 1, 1, normalizedTime));
                }
            }

            for (int i = 0; i < weaponRdList.Count; i++)
            {
                var mate = weaponRdList[i].material;
                if (mate != null)
                {
                    mate.SetColor("_TintColor", new Color(1, 1, 1, weaponTime));
                }
            }

            yield return new WaitForFixedUpdate();
        }

        // The loop may exit on a sample below 1, so the end state is forced to fully opaque.
        SetAlpha(1);
    }

    public void DisApear()
    {
        // The list is rebuilt from the current weaponDictionary so the fade-out covers the weapons
        // present now.
        weaponRdList.Clear();
        foreach (var weapon in weaponDictionary.Values)
        {
            var rd = weapon.GetComponent<Renderer>();
            if (rd != null)
            {
                weaponRdList.Add(rd);
            }
        }

        SetAlpha(1);
        colorStartTime = Time.time;
        StartCoroutine(StartLerpBackColor());
    }

    IEnumerator StartLerpBackColor()
    {
        while (Time.time - colorStartTime <= colorLerpBackTime)
        {
            // With colorLerpBackTime 0.5, body alpha is 0.5 at 0.125 s and 0 at 0.25 s.
            var normalizedTime = 1 - Mathf.Min(1, ((Time.time - colorStartTime) * 2) / colorLerpBackTime);
            // Weapons lag by 0.15 s, fading from 0.15 s until they reach 0 at 0.4 s.
            var weaponTime = 1 - Mathf.Min(1, Mathf.Max(0, (Time.time - colorStartTime) * 2 - 0.3f) / colorLerpBackTime);

            if (skinnedMeshRenderer != null)
            {
                for (int i = 0; i < skinnedMeshRenderer.materials.Length; i++)
                {
                    var mate = skinnedMeshRenderer.materials[i];
                    mate.SetColor("_TintColor", new Color(1, 1, 1, normalizedTime));
                }
            }

            for (int i = 0; i < weaponRdList.Count; i++)
            {
                var mate = weaponRdList[i].material;
                if (mate != null)
                {
                    mate.SetColor("_TintColor", new Color(1, 1, 1, weaponTime));
                }
            }

            yield return new WaitForFixedUpdate();
        }

        // Guarantees the model ends fully transparent.
        SetAlpha(0);
    }

    /// <summary>
    /// 设置透明度
    /// </summary>
    public void SetAlpha(float _alpha)
    {
        if (skinnedMeshRenderer != null)
        {
            for (int i = 0; i < skinnedMeshRenderer.materials.Length; i++)
            {
                var mate = skinnedMeshRenderer.materials[i];
                mate.SetColor("_TintColor", new Color(1, 1, 1, _alpha));
            }
        }

        for (int i = 0; i < weaponRdList.Count; i++)
        {
            var mate = weaponRdList[i].material;
            if (mate != null)
            {
                mate.SetColor("_TintColor", new Color(1, 1, 1, _alpha));
            }
        }
    }
}

/*
 * Fills a hero stat sheet. Each row shows the hero's total with enchantments, with the equipment's
 * share as a bonus part, using that stat's transfer type and unit. Two speeds are scaled by 10
 * before display, and defense is turned into a damage-reduction percentage. The skill-range row
 * appears only after the hero's effect asset has loaded, and the all-resistance row is hidden.
 * Group titles are recolored and keep their current text.
 */
using UnityEngine;
using rot.main.datamanager;
using rot.main.view;
using rot.effectEditor;

public class HeroDetails : MonoBehaviour {

	public UILabel tit_group1;
	public UILabel tit_group2;
	public UILabel tit_group3;
	public UILabel tit_group4;
	public StatView hp;
	public StatView atkPw;
	public StatView def;
	public StatView critDamage;
	public StatView critRate;
	public StatView atkSpd;
	public StatView ignoreDef;
	public StatView movSpd;
	public StatView buffDuration;
	public StatView summonDuration;
	public StatView skillCooldown;
	public StatView dodgeChance;
	public StatView resMelee;
	public StatView resRange;
	public StatView resCC;
	public StatView resAll;
	public StatView resFire;
	public StatView resFreeze;
	public StatView resPoison;
	public StatView resShock;	
	public StatView meleeBlockDamage;
	public StatView rangeBlockDamage;
	public StatView damageReduce;
	public StatView rangeSkill;	
		
	public void Show(HeroData heroData)
	{		
		// Each Show call takes the first value as the base and the second as the bonus, which
		// StatView turns into a signed extra amount according to the transfer type.
		EntityAbilities heroAbilities = heroData.GetAbilitiesWithEnchant();
		EntityAbilities eqAbilities = heroData.GetAbilitiesOfEquipments();	

		atkPw.Show(Localization.Get("P_ATTACK"),
		           heroAbilities.atkPW,
		           eqAbilities.atkPW,
		           StatTransferType.PLUS);

		hp.Show(Localization.Get("P_HP"),
		        heroAbilities.maxHp,
		        eqAbilities.maxHp,
		        StatTransferType.PLUS);

		def.Show(Localization.Get("P_DEFENSE"),
		         heroAbilities.defPW,
		         eqAbilities.defPW,
		         StatTransferType.PLUS);

		critDamage.Show(Localization.Get("P_CRITDAMAGE"),
		                heroAbilities.critdmg,
		                eqAbilities.critdmg,
		                StatTransferType.PLUS, 
		                "%");

		critRate.Show(Localization.Get("P_CRITCHANCE"),
		              heroAbilities.criC,
		              eqAbilities.criC,
		              StatTransferType.PLUS, 
		              "%");

		// Attack speed is multiplied by 10 for display, so a raw 1.5 shows as 15.
		atkSpd.Show(Localization.Get("P_ATTACKSPEED"),
		            heroAbilities.atkSPD * 10,
		            eqAbilities.atkSPD * 10,
		            StatTransferType.PLUS);

		ignoreDef.Show(Localization.Get("P_IGNOREDEFENSE"),
		               heroAbilities.ignoreEnArmor,
		               eqAbilities.ignoreEnArmor,
		               StatTransferType.PLUS, 
		               "%");

		// Move speed is scaled by 10 and then cast to int, which truncates: 2.37 becomes 23.
		movSpd.Show(Localization.Get("P_SPEED"),
		            (int) (heroAbilities.movSPD * 10),
		            (int) (eqAbilities.movSPD * 10),
		            StatTransferType.PLUS);

		// For percent types the bonus is a share of the base: a base of 10 with 20 from equipment
		// shows an extra 2 seconds.
		buffDuration.Show(Localization.Get("P_BUFFTIME"),			            
			            heroAbilities.bonusEffectDuration,
			            eqAbilities.bonusEffectDuration,
			            StatTransferType.PLUS_PERCENT,
			            LocalizationText.SECONDS_SHORT
		            );

		summonDuration.Show(Localization.Get("P_SUMMONTIME"),			                    
		              heroAbilities.summonTime,
		              eqAbilities.summonTime,
		              StatTransferType.PLUS_PERCENT,
		              LocalizationText.SECONDS_SHORT);
		// MINUS_PERCENT makes the equipment part negative, so a cooldown of 10 with 20 shows as
		// 10(-2).
		skillCooldown.Show(Localization.Get("P_SKILLCOOLDOWN"),			                   
			               (float) heroAbilities.activeSkillCooldown,
			               (float) eqAbilities.activeSkillCooldown,
			               StatTransferType.MINUS_PERCENT,
			               LocalizationText.SECONDS_SHORT);

		dodgeChance.Show(Localization.Get("P_DODGE"),
		                 heroAbilities.dodgeC,
		                 eqAbilities.dodgeC,
		                 StatTransferType.PLUS,
		                 "%");

		resMelee.Show(Localization.Get("P_DECREASEMELEE"),
		              heroAbilities.resMelee,
		              eqAbilities.resMelee,
		              StatTransferType.PLUS, "%");

		resRange.Show(Localization.Get("P_DECREASERANGE"),
		              heroAbilities.resRanged,
		              eqAbilities.resRanged,
		              StatTransferType.PLUS, "%");

		resCC.Show(Localization.Get("P_CCRESIT"),
		           heroAbilities.ccres,
		           eqAbilities.ccres,
		           StatTransferType.PLUS, "%");

		resAll.Show(Localization.Get("P_ALLRESIT"),			     
			     heroAbilities.resAll,
			     eqAbilities.resAll,
			     StatTransferType.PLUS, "%");

		resFire.Show(Localization.Get("P_FIRERESIT"),
		             heroAbilities.resFire,
		             eqAbilities.resFire,
		             StatTransferType.PLUS, "%");

		resFreeze.Show(Localization.Get("P_ICERESIT"),
		               heroAbilities.resFreeze,
		               eqAbilities.resFreeze,
		               StatTransferType.PLUS, "%");

		resPoison.Show(Localization.Get("P_POISONRESIT"),
		               heroAbilities.resPoison,
		               eqAbilities.resPoison,
		               StatTransferType.PLUS, "%");

		resShock.Show(Localization.Get("P_SHOCKRESIT"),
		              heroAbilities.resShock,
		              eqAbilities.resShock,
		              StatTransferType.PLUS, "%");

		// Block values pass 0 as the equipment part, so only the hero total is shown.
		meleeBlockDamage.Show(Localization.Get("P_MELEEBLOCK"),
		                      heroAbilities.meleeBlockDamage,
		                      0,
		                      StatTransferType.PLUS, "%");

		rangeBlockDamage.Show(Localization.Get("P_RANGEBLOCK"),
		                      heroAbilities.rangeBlockDamage,
		                      0,
		                      StatTransferType.PLUS, "%");
		                      
		// The reduction comes from combined hero and equipment defense. The reduce function is
		// evaluated for a damage of 1, and one minus its result, times 100, is shown as a percent.
		// A result of 0.75 shows 25%.
		damageReduce.Show(Localization.Get("P_DAMAGEREDUCE"),(1f-DamageCalculationSystem.GetDamageReduceByDef(1f, (float) heroAbilities.defPW + (float) eqAbilities.defPW))*100f,0,StatTransferType.PLUS,"%");

		// Titles keep their text and only get the group title color.
		Utils.ShowText(tit_group1, ScriptableObjectData.textColorTools.detailGroupTittle, tit_group1.text);
		Utils.ShowText(tit_group2, ScriptableObjectData.textColorTools.detailGroupTittle, tit_group2.text);
		Utils.ShowText(tit_group3, ScriptableObjectData.textColorTools.detailGroupTittle, tit_group3.text);
		Utils.ShowText(tit_group4, ScriptableObjectData.textColorTools.detailGroupTittle, tit_group4.text);
		// The range row stays hidden until the loader invokes the callback, which reads the skill
		// range from the loaded object's SkillEffectData3 and shows it as an int.
		NGUITools.SetActive(rangeSkill.gameObject, false);
		drataTo.Assets.AssetSuccessDelegate assetSuccessDelegate = (x, y) =>
		{
			SkillEffectData3 skillEffectData = (x as GameObject).GetComponent<SkillEffectData3>();
			NGUITools.SetActive(rangeSkill.gameObject, true);
			rangeSkill.Show(Localization.Get("P_RANGESKILL"), (int) skillEffectData.skillRange);
		};
		UniversalAssetLoader.Instance.LoadGameObject(heroData, assetSuccessDelegate);

		// The all-resistance row is hidden by deactivating its parent row.
		DisableStats(resAll);
	}
	
	void DisableStats(StatView view){		
		// The table is looked up before the row is deactivated, then repositioned so the remaining
		// rows close the gap.
		UITable table = NGUITools.FindInParents<UITable>(view.gameObject);
		NGUITools.SetActive(view.transform.parent.gameObject, false);
		if(table != null)
			table.Reposition();
	}
}

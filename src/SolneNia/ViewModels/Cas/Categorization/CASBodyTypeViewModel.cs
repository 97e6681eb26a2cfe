/*
 * View model for a single body type in CAS categorization. It resolves a display name through a
 * static map of localization keys and announces that name again whenever the application language
 * changes. The constructor hooks the static LanguageChanged event and Dispose unhooks it, so each
 * instance should be disposed once it leaves the view. Edits to BodyType or Manager mark the model
 * changed and raise their property notifications.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Shared;
using System;
using System.Collections.Generic;

namespace SolneNia.ViewModels.CAS.Categorization
{
	public class CASBodyTypeViewModel : ViewModelBase, IDisposable
	{
		/// <summary>
		/// Maps each body type to the key passed to Localization.Get. The (BodyType)(-1) entry
		/// holds "clone_filter_all", so an instance built with -1 shows that text; a body type
		/// without an entry shows its enum name instead. The map is public, static and mutable, so
		/// entries changed at run time affect every instance. A duplicate key in the initializer
		/// would make Add throw when the type is first used.
		/// </summary>
		public static Dictionary<BodyType, string> LocalizationMap = new Dictionary<BodyType, string>
		{
			{ (BodyType)(-1), "clone_filter_all" },
			{ BodyType.Accessories, "cas_tag_accessory"},
			{ BodyType.BrowRingLeft, "cas_tag_brow_ring_left"},
			{ BodyType.BrowRingRight, "cas_tag_brow_ring_right" },
			{ BodyType.Blush, "cas_tag_blush" },
			{ BodyType.Earrings, "cas_tag_earring" },
			{ BodyType.Eyebrows, "cas_tag_eyebrows"},
			{ BodyType.Eyecolor, "cas_tag_eye_color"},
			{ BodyType.Eyeliner, "cas_tag_eyeliner"},
			{ BodyType.Eyeshadow, "cas_tag_eye_shadow"},
			{ BodyType.Face, "cas_tag_face"},
			{ BodyType.Facepaint, "cas_tag_facepaint"},
			{ BodyType.FacialHair, "cas_tag_facial_hair"},
			{ BodyType.FullBody, "cas_tag_clothing_body"},
			{ BodyType.Glasses, "cas_tag_glasses"},
			{ BodyType.Gloves, "cas_tag_gloves"},
			{ BodyType.Hair, "cas_tag_hair"},
			{ BodyType.Hat, "cas_tag_hat"},
			{ BodyType.Head, "cas_tag_head" },
			{ BodyType.IndexFingerLeft, "cas_tag_index_finger_left" },
			{ BodyType.IndexFingerRight, "cas_tag_index_finger_right"  },
			{ BodyType.LipRingLeft, "cas_tag_lip_ring_left"  },
			{ BodyType.LipRingRight, "cas_tag_lip_ring_right"  },
			{ BodyType.Lipstick, "cas_tag_lipstick"  },
			{ BodyType.LowerBody, "cas_tag_clothing_bottom"  },
			{ BodyType.Eyelashes, "cas_tag_eyelashes" },
			{ BodyType.MiddleFingerLeft, "cas_tag_middle_finger_left"  },
			{ BodyType.MiddleFingerRight, "cas_tag_middle_finger_right"  },
			{ BodyType.Necklace, "cas_tag_necklace"  },
			{ BodyType.NoseRingLeft, "cas_tag_nose_ring_left"  },
			{ BodyType.NoseRingRight, "cas_tag_nose_ring_right"  },
			{ BodyType.RingFingerLeft, "cas_tag_ring_finger_left"  },
			{ BodyType.RingFingerRight, "cas_tag_ring_finger_right"  },
			{ BodyType.Shoes, "cas_tag_shoes"  },
			{ BodyType.SkinDetailCreaseForehead, "cas_tag_skin_detail_forehead"  },
			{ BodyType.SkinDetailCreaseMouth, "cas_tag_skin_detail_crease_mouth"  },
			{ BodyType.SkinDetailDimpleLeft, "cas_tag_skin_detail_dimple_left"  },
			{ BodyType.SkinDetailDimpleRight, "cas_tag_skin_detail_dimple_right"  },
			{ BodyType.SkinDetailFreckles, "cas_tag_skin_detail_freckles"  },
			{ BodyType.SkinDetailMoleCheekLeft, "cas_tag_skin_detail_mole_cheek_left"  },
			{ BodyType.SkinDetailMoleCheekRight, "cas_tag_skin_detail_mole_cheek_right"  },
			{ BodyType.SkinDetailMoleLipLeft, "cas_tag_skin_detail_mole_lip_left"  },
			{ BodyType.SkinDetailMoleLipRight, "cas_tag_skin_detail_mole_lip_right"  },
			{ BodyType.Socks, "cas_tag_socks"  },
			{ BodyType.TattooArmLowerLeft, "cas_tag_tattoo_arm_lower_left"  },
			{ BodyType.TattooArmLowerRight, "cas_tag_tattoo_arm_lower_right"  },
			{ BodyType.TattooArmUpperLeft, "cas_tag_tattoo_arm_upper_left"  },
			{ BodyType.TattooArmUpperRight, "cas_tag_tattoo_arm_upper_right"  },
			{ BodyType.TattooLegLeft, "cas_tag_tattoo_leg_left"  },
			{ BodyType.TattooLegRight, "cas_tag_tattoo_leg_right"  },
			{ BodyType.TattooTorsoBackLower, "cas_tag_tattoo_lower_back"  },
			{ BodyType.TattooTorsoBackUpper, "cas_tag_tattoo_torso_upper_back"  },
			{ BodyType.TattooTorsoFrontLower, "cas_tag_tattoo_torso_lower_front"  },
			{ BodyType.TattooTorsoFrontUpper, "cas_tag_tattoo_upper_chest"  },
			{ BodyType.Tights, "cas_tag_tights"  },
			{ BodyType.UpperBody, "cas_tag_clothing_top"  },
			{ BodyType.WristLeft, "cas_tag_wrist_left"  },
			{ BodyType.WristRight, "cas_tag_wrist_right"  },
			{ BodyType.SkinOverlay, "cas_tag_skin_overlay"  },
			{ BodyType.FurBody, "cas_tag_fur_body"  },
			{ BodyType.Ears, "cas_tag_ears"  },
			{ BodyType.Tail, "cas_tag_tail"  },
			{ BodyType.SkinDetailNoseColor, "cas_tag_skin_detail_nose_color"  },
			{ BodyType.EyecolorSecondary, "cas_tag_eye_color_secondary"  },
			{ BodyType.OccultBrow, "cas_tag_occult_brow"  },
			{ BodyType.OccultEyeSocket, "cas_tag_occult_eye_socket"  },
			{ BodyType.OccultEyeLid, "cas_tag_occult_eyelid"  },
			{ BodyType.OccultMouth, "cas_tag_occult_mouth"  },
			{ BodyType.OccultLeftCheek, "cas_tag_occult_left_cheek"  },
			{ BodyType.OccultRightCheek, "cas_tag_occult_right_cheek"  },
			{ BodyType.OccultNeckScar, "cas_tag_occult_neck_scar"  },
			{ BodyType.ForearmScar, "cas_tag_forearm_scar"  },
			{ BodyType.Acne, "cas_tag_acne"  },
			{ BodyType.SkinDetailAcnePuberty, "cas_tag_acne_puberty"  },
			{ BodyType.Fingernail, "cas_tag_fingernail"  },
			{ BodyType.Toenail, "cas_tag_toenail"  },
			{ BodyType.Bite, "cas_tag_bite"  },
			{ BodyType.HaircolorOverride, "cas_tag_haircolor_override"  },
			{ BodyType.BodyScarArmLeft, "cas_tag_bodyscar_left_arm"  },
			{ BodyType.BodyScarArmRight, "cas_tag_bodyscar_right_arm"  },
			{ BodyType.BodyScarLegLeft, "cas_tag_bodyscar_left_leg"  },
			{ BodyType.BodyScarLegRight, "cas_tag_bodyscar_right_leg"  },
			{ BodyType.BodyScarTorsoBack, "cas_tag_bodyscar_back_torso"  },
			{ BodyType.BodyScarTorsoFront, "cas_tag_bodyscar_front_torso"  },
			{ BodyType.BodyHairArm, "cas_tag_bodyhair_arm"  },
			{ BodyType.BodyHairLeg, "cas_tag_bodyhair_leg"  },
			{ BodyType.BodyHairTorsoFront, "cas_tag_bodyhair_torso_front"  },
			{ BodyType.BodyHairTorsoBack, "cas_tag_bodyhair_torso_back"  },
			{ BodyType.AttachmentBack, "cas_tag_attachment_back"  },
			{ BodyType.ScarFace, "cas_tag_scar_face"  },
			{ BodyType.BirthmarkFace, "cas_tag_birthmark_face"  },
			{ BodyType.BirthmarkTorsoBack, "cas_tag_birthmark_torso_back"  },
			{ BodyType.BirthmarkTorsoFront, "cas_tag_birthmark_torso_front"  },
			{ BodyType.BirthmarkArms, "cas_tag_birthmark_arms"  },
			{ BodyType.MoleFace, "cas_tag_mole_face"  },
			{ BodyType.MoleChestUpper, "cas_tag_mole_chest_upper"  },
			{ BodyType.MoleBackUpper, "cas_tag_mole_back_upper"  },
			{ BodyType.BirthmarkLegs, "cas_tag_birthmark_legs"  },
			{ BodyType.StretchMarksFront, "cas_tag_stretch_marks_front"  },
			{ BodyType.StretchMarksBack, "cas_tag_stretch_marks_back"  },
			{ BodyType.Saddle, "cas_tag_saddle"  },
			{ BodyType.Bridle, "cas_tag_bridle"  },
			{ BodyType.Reins, "cas_tag_reins"  },
			{ BodyType.Blanket, "cas_tag_blanket"  },
			{ BodyType.SkinDetailHoofColor, "cas_tag_skin_detail_hoof_color"  },
			{ BodyType.HairMane, "cas_tag_hair_mane"  },
			{ BodyType.HairTail, "cas_tag_hair_tail"  },
			{ BodyType.HairForelock, "cas_tag_hair_forelock"  },
			{ BodyType.HairFeathers, "cas_tag_hair_feathers"  },
			{ BodyType.Horn, "cas_tag_horn"  },
			{ BodyType.TailBase, "cas_tag_tail_base"  },
			{ BodyType.BodyFreckles, "cas_tag_body_freckles"  },

		};

		/// <summary>
		/// Held until Dispose, which clears it to null.
		/// </summary>
		private CASCategorizationManagerViewModel manager;
		private BodyType body_type;

		public CASBodyTypeViewModel(CASCategorizationManagerViewModel manager, BodyType bodyType, string localizationKey = null)
		{
			this.manager = manager;
			this.body_type = bodyType;
			// The static event holds this instance through the handler, so the instance stays
			// reachable until Dispose removes the subscription.
			Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
		}

		private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
		{
			// Raising LocalizedName makes bound views read the getter again, which calls
			// Localization.Get with the new language in effect.
			OnPropertyChanged("LocalizedName");
		}

		public string LocalizedName
		{
			get
			{
				// The key is looked up on every read rather than stored, so a BodyType change or a
				// language switch yields fresh text. Example: BodyType.Hair resolves through
				// "cas_tag_hair"; a value missing from the map falls back to ToString, which for a
				// number outside the enum prints that number.
				if (LocalizationMap.ContainsKey(body_type))
				{
					return Localization.Get(LocalizationMap[body_type]);
				}
				return body_type.ToString();
			}
		}

		public BodyType BodyType
		{
			get => body_type;
			set
			{
				// Assigning the current value does nothing: no IsChanged and no notifications.
				// Otherwise LocalizedName is raised as well, because the name derives from the
				// body type.
				if (value == body_type) return;

				body_type = value;
				IsChanged = true;
				OnPropertyChanged("LocalizedName");
				OnPropertyChanged("BodyType");
			}
		}

		public CASCategorizationManagerViewModel Manager
		{
			get => manager;
			set
			{
				// Uses object Equals, which is reference identity unless the manager type
				// overrides it; an equal manager leaves IsChanged untouched.
				if (Equals(value, manager)) return;
				manager = value;
				IsChanged = true;
				OnPropertyChanged("Manager");
			}
		}

		/// <summary>
		/// Call once the instance is no longer shown; afterwards Manager reads null, while BodyType
		/// and LocalizedName still work but no longer follow language changes.
		/// </summary>
		public void Dispose()
		{
			manager = null;
			Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
		}
	}
}

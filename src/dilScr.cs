/*
 * Holds the game's user-facing texts in five languages as four lookup tables on a Unity component.
 * The class has no methods, so other code reads the public dictionaries directly. To read a text,
 * build a key from a language prefix and a text key, then index the table that holds it. Each
 * table is filled by a collection initializer when the component object is created, and each entry
 * goes through Add, so a key repeated within one table would throw ArgumentException at that
 * moment. Keys compare with the default ordinal, case-sensitive comparer, so "EN_geri" does not
 * match "en_geri". Reading an absent key with the indexer throws KeyNotFoundException, while
 * TryGetValue returns false instead.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every key is a language prefix ("tr", "en", "fr", "de" or "es"), an underscore, then a text key,
/// so "en_geri" is the English text for the key "geri". The four tables are separate dictionaries,
/// so one text key can appear in more than one of them with different texts. For example, "kargo"
/// in b is unrelated to "kargo" in k.
/// </summary>
public class dilScr : MonoBehaviour {
	/// <summary>
	/// The texts in k are hints that the game's characters say, grouped by the key's speaker part
	/// ("sofor", "kaptan", "pilot", "muhasebeci", "sismanusta", "tasiyici", "depocu"). Each key has
	/// one entry per language. The numbered keys (for example "tasit_0" and "tasit_1") are picked
	/// by a random index. "depocu_1" and "depocu_2" hold a slot {0}: for example,
	/// string.Format(k["en_depocu_2"], "Cotton") gives "Cotton is ready to sell.".
	/// </summary>
	public Dictionary<string, string> k = new Dictionary<string, string>() {
		{"tr_tasit_satin_al_sofor", "Patron bir taşıt satın al, işe koyulalım."},
		{"en_tasit_satin_al_sofor", "Boss, buy a vehicle and let’s roll."},
		{"fr_tasit_satin_al_sofor", "Boss, achète un véhicule et roulons."},
		{"de_tasit_satin_al_sofor", "Boss, kaufe ein Transportmittel und los geht’s."},
		{"es_tasit_satin_al_sofor", "Jefe, compra un vehículo y vámonos."},
		
		{"tr_tasit_satin_al_kaptan", "Limanlar bizi bekliyor Patron. Seviye atla ve bir gemi satın al."},
		{"en_tasit_satin_al_kaptan", "Ports are waiting for us Boss. Pass the level and buy a ship."},
		{"fr_tasit_satin_al_kaptan", "Les ports nous attendent Boss. Passe le niveau et achète un bateau."},
		{"de_tasit_satin_al_kaptan", "Die Häfen warten auf uns, Boss. Vollende das Level und kaufe ein Schiff."},
		{"es_tasit_satin_al_kaptan", "Jefe, Los puertos están esperando por nosotros. Pasa el nivel y compra un barco."},
		
		{"tr_tasit_satin_al_pilot", "En hızlı taşımacılık ucakla yapılır Patron. Bir ucak satın al ve işe koyulalım."},
		{"en_tasit_satin_al_pilot", "The fastest transportation is done by planes, Boss. Buy a plane and let’s roll."},
		{"fr_tasit_satin_al_pilot", "Le transport le plus rapide se fait par avions, Boss. Achète un avion et roulons."},
		{"de_tasit_satin_al_pilot", "Der schnellste Transport erfolgt durch das Flugzeug, Boss. Kaufe ein Flugzeug und los geht’s."},
		{"es_tasit_satin_al_pilot", "El transporte más rápido es realizado por medio de aviones, jefe. Compra un avión y vámonos."},
		
		{"tr_tasit_tamir_gerekli", "Bu taşıtı tamir etsek iyi olur."},
		{"en_tasit_tamir_gerekli", "It’s better if we fix this vehicle."},
		{"fr_tasit_tamir_gerekli", "C’est mieux si nous réparons le véhicule."},
		{"de_tasit_tamir_gerekli", "Es ist besser, wenn wir dieses Transportmittel reparieren."},
		{"es_tasit_tamir_gerekli", "Es mejor si reparamos este vehículo."},
		
		{"tr_tasit_mavi_yildiz", "Mavi yıldızlı görevler seviye atlamanı sağlar."},
		{"en_tasit_mavi_yildiz", "Blue star missions helps you level up."},
		{"fr_tasit_mavi_yildiz", "Les missions avec une étoile bleue vous aident à passer le niveau."},
		{"de_tasit_mavi_yildiz", "Blaue Stern-Missionen helfen dir ein Level weiter zu kommen."},
		{"es_tasit_mavi_yildiz", "Las misiones con estrella azul nos ayudan a aumentar de nivel."},
		
		{"tr_tasit_0", "Taşınmayı bekleyen kargolar var. Bir taşıt seç."},
		{"en_tasit_0", "There are cargoes waiting to get shipped. Choose a vehicle."},
		{"fr_tasit_0", "Il y a des cargaisons qui attendent d’être expédiées. Choisissez un véhicule."},
		{"de_tasit_0", "Ladungen warten darauf geschifft zu werden. Wähle ein Transportmittel."},
		{"es_tasit_0", "Hay cargamentos esperando por ser movido. Elige un vehículo."},
		
		{"tr_tasit_1", "Taşıtlardaki arızalar daha az kargo ücreti almana neden olur."},
		{"en_tasit_1", "The damages on the vehicles cause you to receive less payment."},
		{"fr_tasit_1", "Les dégâts sur les véhicules, car vous avez reçu moins de paiements."},
		{"de_tasit_1", "Die Schäden am Transportmittel bringen dir weniger Bezahlungen ein."},
		{"es_tasit_1", "Los daños en el vehículo hacen que recibas menos paga."},
		
		{"tr_muhasebeci_0", "Senin için yeni taşıtlar ve bölgelere giriş izni alabilirim."},
		{"en_muhasebeci_0", "I can get you new vehicles and licenses to enter new regions."},
		{"fr_muhasebeci_0", "Je peux vous obtenir un nouveau véhicule et des licences pour entrer dans de nouvelles régions."},
		{"de_muhasebeci_0", "Ich kann dir neue Transportmittel und Lizenzen besorgen um neue Regionen zu betreten."},
		{"es_muhasebeci_0", "Puedo proporcionarte nuevos vehículos y licencias para ingresar a nuevas regiones."},
		
		{"tr_muhasebeci_1", "Yetersiz kaldığında anahtar satın alabilirsin."},
		{"en_muhasebeci_1", "You can buy key, if it becomes insufficient."},
		{"fr_muhasebeci_1", "Vous pouvez acheter une clé, si cela devient insuffisant."},
		{"de_muhasebeci_1", "Du kannst einen Schlüssel kaufen, wenn es ungenügend wird."},
		{"es_muhasebeci_1", "Puedes comprar clave, si se vuelve insuficiente.."},
		
		{"tr_muhasebeci_2", "Yeni bir bölge, giriş izni için alınabilir durumda."},
		{"en_muhasebeci_2", "New region entrance license is available."},
		{"fr_muhasebeci_2", "Une licence d’entrée dans une nouvelle région est disponible."},
		{"de_muhasebeci_2", "Eintrittslizenz für eine neue Region ist verfügbar."},
		{"es_muhasebeci_2", "La licencia de entrada a la nueva región está disponible."},
		
		{"tr_sismanusta_0", "Bozulan taşıtlar için üzülme. Hepsini tamir edebilirim."},
		{"en_sismanusta_0", "Don’t worry about the damaged vehicles. I can fix them all."},
		{"fr_sismanusta_0", "Ne vous inquiétez pas des dégâts sur la voiture. Je peux vous les réparer."},
		{"de_sismanusta_0", "Sorge dich nicht um die beschädigten Transportmittel. Ich kann sie alle reparieren."},
		{"es_sismanusta_0", "No te preocupes por los vehículos dañados. Puedo arreglarlos todos.."},
		
		{"tr_sismanusta_1", "Bir taşıtı tamir etmek için gerekli olan nesneleri bulmalısın."},
		{"en_sismanusta_1", "You have to find the right items to fix the vehicle."},
		{"fr_sismanusta_1", "Vous devez trouver le bon article pour réparer le véhicule."},
		{"de_sismanusta_1", "Du musst die richtigen Gegenstände finden um das Transportmittel zu reparieren."},
		{"es_sismanusta_1", "Tienes que encontrar los artículos correctos para arreglar el vehículo."},
		
		{"tr_sismanusta_2", "Bazı tamir nesneleri zor bulunur. Dikkatli ol onları kaybetme."},
		{"en_sismanusta_2", "Some repair items are hard to find. Be careful don’t lose them."},
		{"fr_sismanusta_2", "Certains articles réparés sont difficiles à trouver. Faites attention à ne pas les perdre."},
		{"de_sismanusta_2", "Einige Gegenstände für die Reparatur sind schwer zu finden. Sei vorsichtig und verliere sie nicht."},
		{"es_sismanusta_2", "Algunos elementos de reparación son difíciles de encontrar. Ten cuidado de no perderlos."},

		{"tr_tasiyici_0", "Kargolar teslim edildiğinde hemen oraya gelip taşımaya başlarız."},
		{"en_tasiyici_0", "After cargoes are delivered, we go there right away and start the transportation."},
		{"fr_tasiyici_0", "Après que les cargaisons aient livré, nous allons immédiatement ici et commençons le transport."},
		{"de_tasiyici_0", "Nachlieferungen wurden geliefert, wir gehen sofort los und beginnen mit dem Transport."},
		{"es_tasiyici_0", "Después de colocar los cargamentos, vamos al lugar de inmediato e iniciemos el transporte."},
		
		{"tr_tasiyici_1", "Aynı anda birden fazla kargo taşınmasını istersen daha fazla taşıyıcı satın al."},
		{"en_tasiyici_1", "If you want to do more than one transportations, buy more transporter."},
		{"fr_tasiyici_1", "Si vous voulez faire plus de transports, achetez plus de transporteur."},
		{"de_tasiyici_1", "Wenn du mehr als nur einen Transport machen möchtest, dann kaufe mehr transporter."},
		{"es_tasiyici_1", "Si quieres hacer más de un solo transporte, compra más transportistas."},

		{"tr_depocu_0", "Satış yapmak için tekliflere göz at."},
		{"en_depocu_0", "Check the offers to sell."},
		{"fr_depocu_0", "Vérifiez les offres pour vendre."},
		{"de_depocu_0", "Prüfe die zu verkaufenden Angebote."},
		{"es_depocu_0", "Comprueba las ofertas de venta."},
		
		{"tr_depocu_1", "{0} satışından iyi kazanç sağlayabilirsin."},
		{"en_depocu_1", "You can gain good profit from {0} sale."},
		{"fr_depocu_1", "Vous pouvez gagner de bons profits en vendant du {0}."},
		{"de_depocu_1", "Du kannst durch den Verkauf von {0} einen guten Profit erzielen."},
		{"es_depocu_1", "Puedes obtener buenas ganancias de la venta de {0}."},
		
		{"tr_depocu_2", "{0} satışa hazır durumda."},
		{"en_depocu_2", "{0} is ready to sell."},
		{"fr_depocu_2", "Le {0} est prêt à être vendu."},
		{"de_depocu_2", "{0} ist bereit zum Verkauf."},
		{"es_depocu_2", "El {0} está listo para ser vendido."},
	};
	/// <summary>
	/// Holds button and label captions, stored in the case they are shown in, so callers need no
	/// case conversion; for example, b["de_geri"] returns "ZURÜCK". Every caption is upper case
	/// except the "tekrar" entries, which are title case ("Try Again"). Each text key here has
	/// exactly one entry for each of the five prefixes, so switching the prefix never yields a
	/// missing key for a key that exists in one language. Unity's serializer does not handle
	/// Dictionary fields, so these values always come from this initializer and never from scene or
	/// inspector data.
	/// </summary>
	public Dictionary<string, string> b = new Dictionary<string, string>() {
		{"tr_tamam", "TAMAM"},
		{"en_tamam", "DONE"},
		{"fr_tamam", "FAIT"},
		{"de_tamam", "FERTIG"},
		{"es_tamam", "HECHO"},
		
		{"tr_geri", "GERİ"},
		{"en_geri", "BACK"},
		{"fr_geri", "RETOUR"},
		{"de_geri", "ZURÜCK"},
		{"es_geri", "ATRÁS"},
		
		{"tr_onayla", "ONAYLA"},
		{"en_onayla", "CONFIRM"},
		{"fr_onayla", "CONFIRMER"},
		{"de_onayla", "BESTÄTIGEN"},
		{"es_onayla", "CONFIRMAR"},
		
		{"tr_iptal", "İPTAL"},
		{"en_iptal", "CANCEL"},
		{"fr_iptal", "ANNULER"},
		{"de_iptal", "ABBRECHEN"},
		{"es_iptal", "CANCELAR"},
		
		{"tr_sil", "SİL"},
		{"en_sil", "DELETE"},
		{"fr_sil", "DELETE"},
		{"de_sil", "LÖSCHEN"},
		{"es_sil", "ELIMINAR"},
		
		{"tr_yukselt", "YÜKSELT"},
		{"en_yukselt", "UPGRADE"},
		{"fr_yukselt", "AMÉLIORER"},
		{"de_yukselt", "UPGRADE"},
		{"es_yukselt", "ACTUALIZAR"},
		
		{"tr_al", "AL"},
		{"en_al", "GET"},
		{"fr_al", "OBTENIR"},
		{"de_al", "HOLEN"},
		{"es_al", "OBTENER"},
		
		{"tr_git", "GİT"},
		{"en_git", "GO"},
		{"fr_git", "GO"},
		{"de_git", "LOS"},
		{"es_git", "IR"},
		
		{"tr_gonder", "GÖNDER"},
		{"en_gonder", "SEND"},
		{"fr_gonder", "ENVOYE"},
		{"de_gonder", "SENDEN"},
		{"es_gonder", "ENVIAR"},
		
		{"tr_tasimaci", "TAŞIMACI"},
		{"en_tasimaci", "TRANSPORTER"},
		{"fr_tasimaci", "TRANSPORTEUR"},
		{"de_tasimaci", "TRANSPORTER"},
		{"es_tasimaci", "TRANSPORTISTA"},
		
		{"tr_bitir", "BİTİR"},
		{"en_bitir", "COMPLETE"},
		{"fr_bitir", "COMPLÉTER"},
		{"de_bitir", "VERVOLLSTÄNDIGT"},
		{"es_bitir", "COMPLETO"},
		
		{"tr_satinal", "SATIN AL"},
		{"en_satinal", "BUY"},
		{"fr_satinal", "ACHETER"},
		{"de_satinal", "KAUFEN"},
		{"es_satinal", "COMPRAR"},
		
		{"tr_sat", "SAT"},
		{"en_sat", "SELL"},
		{"fr_sat", "VENDRE"},
		{"de_sat", "VERKAUFEN"},
		{"es_sat", "VENDER"},
		
		{"tr_depola", "DEPOLA"},
		{"en_depola", "STOCK"},
		{"fr_depola", "STOCKER"},
		{"de_depola", "LAGER"},
		{"es_depola", "ALMACENAR"},
		
		{"tr_gec", "GEÇ"},
		{"en_gec", "PASS"},
		{"fr_gec", "PASSER"},
		{"de_gec", "PASSIEREN"},
		{"es_gec", "PASAR"},
		
		{"tr_topla", "TOPLA"},
		{"en_topla", "COLLECT"},
		{"fr_topla", "COLLECTER"},
		{"de_topla", "SAMMELN"},
		{"es_topla", "COLECCIONAR"},
		
		{"tr_kargo", "KARGO"},
		{"en_kargo", "CARGO"},
		{"fr_kargo", "CARGAISON"},
		{"de_kargo", "CARGO"},
		{"es_kargo", "CARGA"},
		
		{"tr_ticaret", "TİCARET"},
		{"en_ticaret", "TRADE"},
		{"fr_ticaret", "COMMERCE"},
		{"de_ticaret", "HANDEL"},
		{"es_ticaret", "COMERCIO"},
		
		{"tr_bekle", "BEKLE"},
		{"en_bekle", "WAIT"},
		{"fr_bekle", "ATTENDRE"},
		{"de_bekle", "WARTE"},
		{"es_bekle", "ESPERAR"},
		
		{"tr_basla", "BAŞLA"},
		{"en_basla", "START"},
		{"fr_basla", "COMMENCER"},
		{"de_basla", "START"},
		{"es_basla", "COMENZAR"},
		
		{"tr_tekrar", "Tekrar Dene"},
		{"en_tekrar", "Try Again"},
		{"fr_tekrar", "Réessayer"},
		{"de_tekrar", "Nochmals Versuchen"},
		{"es_tekrar", "Intentar Nuevamente"},
	};
	/// <summary>
	/// Holds messages, prompts and format strings, which use three placeholder styles. Most use
	/// composite-format slots: string.Format(m["en_zaman_saat_dakika"], 2, 5) gives "2h 5m", and
	/// the "zaman_gun_saat", "zaman_saat_dakika" and "zaman_dakika_saniye" keys need two arguments,
	/// or string.Format throws FormatException. The key "_.seviye" has a dot after the underscore,
	/// so the full key is "en_.seviye"; formatted with 3 it gives "Level 3" in English and "3.
	/// Seviye" in Turkish. The two texts with "   #   " contain a literal '#' character that
	/// string.Format leaves unchanged. The last five entries map each bare prefix to its language
	/// code, so m["de_"] is "de".
	/// </summary>
	public Dictionary<string, string> m = new Dictionary<string, string>() {
		{"tr_ucretsiz", "Ücretsiz"},
		{"en_ucretsiz", "Free"},
		{"fr_ucretsiz", "Libre"},
		{"de_ucretsiz", "Kostenfrei"},
		{"es_ucretsiz", "Gratis"},
		
		{"tr_yetersiz_anahtarile_odenecek", "Bunun için   #   yetersiz, Anahlar ile ödenecek!"},
		{"en_yetersiz_anahtarile_odenecek", "You have insufficient   #  , Pay with key!"},
		{"fr_yetersiz_anahtarile_odenecek", "Vous n’avez pas suffisamment de   #  , payez avec une clé!"},
		{"de_yetersiz_anahtarile_odenecek", "Du hast nicht genügend   #  , Bezahle mit Schlüssel!"},
		{"es_yetersiz_anahtarile_odenecek", "¡No tienes suficiente   #  , Paga con clave!"},
		
		{"tr_bolgeye_giris_izni_var", "Bu bölgeye giriş izniniz var."},
		{"en_bolgeye_giris_izni_var", "You have license to go this region."},
		{"fr_bolgeye_giris_izni_var", "Vous avez la licence pour aller dans cette région."},
		{"de_bolgeye_giris_izni_var", "Du hast eine Lizenz in diese Region zu gehen."},
		{"es_bolgeye_giris_izni_var", "Tienes licencia para ir a esa región."},
		
		{"tr_bolgeye_giris_izni_alinacak", "Karşılığında bu bölgeye giriş izni alınacak."},
		{"en_bolgeye_giris_izni_alinacak", "You will get permission to enter the region."},
		{"fr_bolgeye_giris_izni_alinacak", "Vous obtiendrez la permission pour entrer dans la région."},
		{"de_bolgeye_giris_izni_alinacak", "Du bekommst die Erlaubnis die Region zu betreten."},
		{"es_bolgeye_giris_izni_alinacak", "Obtendrás el permiso para entrar a esta región."},

		{"tr_bolgeye_giris_icin_seviye", "Bu bölgeye giriş izni alabilmek için seviye atlamalısınız."},
		{"en_bolgeye_giris_icin_seviye", "You have to level up to enter this region."},
		{"fr_bolgeye_giris_icin_seviye", "Vous devez augmenter de niveau pour entrer dans cette région."},
		{"de_bolgeye_giris_icin_seviye", "Du musst ein höheres Level erreichen um diese Region zu betreten."},
		{"es_bolgeye_giris_icin_seviye", "Tienes que aumentar de nivel para entrar a esta región."},
		
		{"tr_promosyon_kodu", "Promosyon Kodu"},
		{"en_promosyon_kodu", "Promotion Code"},
		{"fr_promosyon_kodu", "Code de Promotion"},
		{"de_promosyon_kodu", "Promotion-Code"},
		{"es_promosyon_kodu", "Código Promocional"},
		
		{"tr_tasima_tamamladi_kazanc_al", "Taşıma işi tamamlandı. Kazançları al."},
		{"en_tasima_tamamladi_kazanc_al", "Transportation is completed. Get the profits."},
		{"fr_tasima_tamamladi_kazanc_al", "Le transport est complet. Obtenez les profits."},
		{"de_tasima_tamamladi_kazanc_al", "Transport wurde vervollständigt. Hole den Gewinn."},
		{"es_tasima_tamamladi_kazanc_al", "El transporte ha sido completado. Obtén los beneficios."},

		{"tr_.seviye", "{0}. Seviye"},
		{"en_.seviye", "Level {0}"},
		{"fr_.seviye", "Niveau {0}"},
		{"de_.seviye", "Level {0}"},
		{"es_.seviye", "Nivel {0}"},
		
		{"tr_kargo_ulasti_tasimaci_bekleniyor", "Kargo teslim yerine ulaştı. Şimdi taşımacı bekleniyor."},
		{"en_kargo_ulasti_tasimaci_bekleniyor", "Cargo is delivered. Now waiting for the transporter."},
		{"fr_kargo_ulasti_tasimaci_bekleniyor", "La cargaison est livrée. Maintenant, attendez pour le transport."},
		{"de_kargo_ulasti_tasimaci_bekleniyor", "Cargo ist geliefert. Warte nun auf den Transporter."},
		{"es_kargo_ulasti_tasimaci_bekleniyor", "El cargamento ha sido colocado y está esperando para ser transportado."},
		
		{"tr_kargo_aractan_indiriliyor", "Kargo araçtan indiriliyor."},
		{"en_kargo_aractan_indiriliyor", "Cargo is unloading."},
		{"fr_kargo_aractan_indiriliyor", "La cargaison est en déchargement."},
		{"de_kargo_aractan_indiriliyor", "Cargo wird abgeladen."},
		{"es_kargo_aractan_indiriliyor", "El cargamento está siendo descargado."},		
		
		{"tr_forklift_icin_kullanilacak", "Forklift için   #   kullanılacak."},
		{"en_forklift_icin_kullanilacak", "   #   is used for forklift."},
		{"fr_forklift_icin_kullanilacak", "   #   est utilisé comme élévateur."},
		{"de_forklift_icin_kullanilacak", "   #   wird für den Gabelstapler genutzt."},
		{"es_forklift_icin_kullanilacak", "   #   está siendo usada por la carretilla elevadora."},
		
		{"tr_tasit_saglam", "Bu taşıt sapa sağlam"},
		{"en_tasit_saglam", "This vehicle is firm as a rock."},
		{"fr_tasit_saglam", "Ce véhicule est fermé comme un roc."},
		{"de_tasit_saglam", "Das Transportmittel ist fest wie ein Stein."},
		{"es_tasit_saglam", "Este vehículo es tan firme como una roca."},
		
		{"tr_tasimaci_alinacak", "Yeni taşımacı satın alınacak."},
		{"en_tasimaci_alinacak", "New transporter will be bought."},
		{"fr_tasimaci_alinacak", "Un nouveau transporteur sera acheté."},
		{"de_tasimaci_alinacak", "Neuer Transporter wird gekauft."},
		{"es_tasimaci_alinacak", "El nuevo transportista será comprado."},
		
		{"tr_depo_dolu", "Depo doldu!"},
		{"en_depo_dolu", "Storage is full!"},
		{"fr_depo_dolu", "Le stockage est plein !"},
		{"de_depo_dolu", "Lager ist voll!"},
		{"es_depo_dolu", "¡El depósito está lleno!"},
		
		{"tr_teklif_kalan_sure", "Teklif için kalan süre:"},
		{"en_teklif_kalan_sure", "Remaining time for the offer:"},
		{"fr_teklif_kalan_sure", "Temps restant pour l'offre:"},
		{"de_teklif_kalan_sure", "Verbleibende Angebotszeit:"},
		{"es_teklif_kalan_sure", "Tiempo restante de la oferta:"},
		
		{"tr_sununla_gec", "Şununla geç:"},
		{"en_sununla_gec", "Pass with this:"},
		{"fr_sununla_gec", "Passez avec ceci:"},
		{"de_sununla_gec", "Passiere mit diesem:"},
		{"es_sununla_gec", "Pasa con esto:"},
		
		{"tr_tasit_depo_yetersiz", "Tasit deposu yetersiz!"},
		{"en_tasit_depo_yetersiz", "Vehicle storage is insufficient!"},
		{"fr_tasit_depo_yetersiz", "Le stockage de véhicule est insuffisant!"},
		{"de_tasit_depo_yetersiz", "Stauraum des Transportmittels ist unzureichend!"},
		{"es_tasit_depo_yetersiz", "¡El depósito del vehículo es insuficiente!"},
		
		{"tr_para_yetersiz", "Para yetersiz!"},
		{"en_para_yetersiz", "Insufficient money!"},
		{"fr_para_yetersiz", "Pas assez d'argent !"},
		{"de_para_yetersiz", "Unzureichend Geld!"},
		{"es_para_yetersiz", "¡Dinero insuficiente!"},
		
		{"tr_kazanc", "Kazanc:"},
		{"en_kazanc", "Profit:"},
		{"fr_kazanc", "Profit:"},
		{"de_kazanc", "Gewinn:"},
		{"es_kazanc", "Beneficio:"},
		
		{"tr_sinir_ihlal_ceza", "Sınır ihlali cezası:"},
		{"en_sinir_ihlal_ceza", "Border invasion ticket:"},
		{"fr_sinir_ihlal_ceza", "Billet de frontière Invasion:"},
		{"de_sinir_ihlal_ceza", "Ticket zur Grenzüberschreitung:"},
		{"es_sinir_ihlal_ceza", "Boleto de invasión fronteriza:"},
		
		{"tr_karsiliginda_depo_yukselecek", "Karşılığında depo {0} seviyesine yükselecek."},
		{"en_karsiliginda_depo_yukselecek", "With this, storage level will rise to {0}."},
		{"fr_karsiliginda_depo_yukselecek", "Avec ce niveau, le stockage passera à {0}."},
		{"de_karsiliginda_depo_yukselecek", "Mit diesem wird das Stauraumlevel ansteigen auf {0}."},
		{"es_karsiliginda_depo_yukselecek", "Con esto el nivel del depósito se incrementará a {0}."},
		
		
		
		{"tr_depo_adet_yer_gerekli", "Depo yetersiz! {0} adet yer gerekli."},
		{"en_depo_adet_yer_gerekli", "Storage is insufficient! You need {0} much place."},
		{"fr_depo_adet_yer_gerekli", "Le stockage est insuffisant ! Vous devez {0} beaucoup de place. "},
		{"de_depo_adet_yer_gerekli", "Stauraum ist unzureichend! Du brauchst {0} mehr Platz."},
		{"es_depo_adet_yer_gerekli", "¡El depósito es insuficiente! Necesitas más espacio {0}!"},
		
		{"tr_oyun_veri_silindi", "Oyun verileri silindi, oyunu yeniden başlatın!"},
		{"en_oyun_veri_silindi", "Your game data is deleted, please restart the game again!"},
		{"fr_oyun_veri_silindi", "Vos données de jeu sont supprimées, redémarrez le jeu à nouveau !"},
		{"de_oyun_veri_silindi", "Deine Spieldaten wurden gelöscht, bitte starte das Spiel erneut!"},
		{"es_oyun_veri_silindi", "¡Los datos de tu juego han sido eliminados, por favor reinicia el juego nuevamente!"},
		
		{"tr_oyun_veri_silinecek", "Oyun verileri silinecek, bu işlem geri alınamaz!"},
		{"en_oyun_veri_silinecek", "Game data will be deleted, you can’t take it back!"},
		{"fr_oyun_veri_silinecek", "Les données de jeux seront supprimées, vous ne pouvez pas revenir en arrière !"},
		{"de_oyun_veri_silinecek", "Spieldaten werden gelöscht. Du kannst dies nicht widerrufen!"},
		{"es_oyun_veri_silinecek", "¡Los datos del juego serán eliminados, no se pueden regresar!"},
		
		{"tr_devam_edilsinmi", "Devam edilsin mi?"},
		{"en_devam_edilsinmi", "Do you want to continue?"},
		{"fr_devam_edilsinmi", "Voulez-vous continuer ?"},
		{"de_devam_edilsinmi", "Möchtest du fortfahren?"},
		{"es_devam_edilsinmi", "¿Deseas continuar?"},
		
		{"tr_anahtar_yetersiz_sirkete_don", "Anahtar yetersiz! Şirkete dönüp anahtar alabilirsin."},
		{"en_anahtar_yetersiz_sirkete_don", "Key is insufficient! You can go back to company and get key."},
		{"fr_anahtar_yetersiz_sirkete_don", "La clé est insuffisante ! Vous pouvez revenir à l'entreprise et obtenir une clé."},
		{"de_anahtar_yetersiz_sirkete_don", "Schlüssel ist unzureichend! Du kannst zurück zum Unternehmen gehen und einen Schlüssel holen."},
		{"es_anahtar_yetersiz_sirkete_don", "¡La clave es insuficiente! Regresa a la compañía y obtén clave."},
		
		{"tr_merhaba_patron", "Merhaba Patron!"},
		{"en_merhaba_patron", "Hi, Boss!"},
		{"fr_merhaba_patron", "Salut, patron!"},
		{"de_merhaba_patron", "Hi, Boss!"},
		{"es_merhaba_patron", "¡Hola, Jefe!"},
		
		{"tr_kargo_sirketini_devralmana_sevindik", "Kargo şirketini devralmana çok sevindik. Birlikte çalışıp şirketi eski günlerine döndürelim."},
		{"en_kargo_sirketini_devralmana_sevindik", "We are so happy that you get the cargo company. Let’s work hard and make the company as in old days."},
		{"fr_kargo_sirketini_devralmana_sevindik", "Nous sommes tellement heureux que vous ayez obtenu la cargaison de la société. Travaillons dur et faisons de la société comme dans les anciens jours."},
		{"de_kargo_sirketini_devralmana_sevindik", "Wir sind froh dass du das Cargo Unternehmen bekommst. Lass uns hart daran arbeiten und das Unternehmen wie in alten Zeiten aufbauen."},
		{"es_kargo_sirketini_devralmana_sevindik", "Estamos muy felices de que hayas obtenido la compañía de cargamentos. Trabajemos duro y hagamos que esta compañía sea como en sus viejos tiempos."},
		
		{"tr_hadi_baslayalim", "Hadi başlayalım!"},
		{"en_hadi_baslayalim", "Let’s start!"},
		{"fr_hadi_baslayalim", "Commençons !"},
		{"de_hadi_baslayalim", "Los geht’s!"},
		{"es_hadi_baslayalim", "¡Comencemos!"},
		
		{"tr_simdi_tasit_al", "Şimdi bir kamyon satın al."},
		{"en_simdi_tasit_al", "Now, buy a truck."},
		{"fr_simdi_tasit_al", "Maintenant, acheter un camion."},
		{"de_simdi_tasit_al", "Nun, kaufe einen Lastwagen."},
		{"es_simdi_tasit_al", "Comprar un camión ahora."},
		
		{"tr_kamyon_baslamaya_hazir", "Kamyon hazır."},
		{"en_kamyon_baslamaya_hazir", "Truck is ready."},
		{"fr_kamyon_baslamaya_hazir", "Le camion est prêt."},
		{"de_kamyon_baslamaya_hazir", "Lastwagen ist bereit."},
		{"es_kamyon_baslamaya_hazir", "El camión está listo."},
		
		{"tr_buraya_gidip_kargoyu_teslim_al", "Buraya gidip kargoyu teslim al."},
		{"en_buraya_gidip_kargoyu_teslim_al", "Go there and receive the cargo."},
		{"fr_buraya_gidip_kargoyu_teslim_al", "Allez-y et recevez la cargaison.."},
		{"de_buraya_gidip_kargoyu_teslim_al", "Gehe hin und erhalte das Cargo."},
		{"es_buraya_gidip_kargoyu_teslim_al", "Dirígete hacia allá y recibe el cargamento."},
		
		{"tr_simdi_kargoyu_buraya_teslim_et", "Şimdi kargoyu buraya teslim et."},
		{"en_simdi_kargoyu_buraya_teslim_et", "Now, deliver the cargo to here."},
		{"fr_simdi_kargoyu_buraya_teslim_et", "Maintenant, livrez la marchandise ici."},
		{"de_simdi_kargoyu_buraya_teslim_et", "Nun, liefere das Cargo hierher."},
		{"es_simdi_kargoyu_buraya_teslim_et", "Ahora trae el cargamento hacía acá."},
		
		{"tr_olmadi_uzulme", "Olmadı :( Üzülme tekrar başlayalım."},
		{"en_olmadi_uzulme", "It didn’t work out :( Don't worry, let’s try again."},
		{"fr_olmadi_uzulme", "Cela n'a pas fonctionné :( Ne vous inquiétez pas, nous allons réessayer."},
		{"de_olmadi_uzulme", "Es hat nicht funktioniert :( Keine Sorge, versuche es nochmals."},
		{"es_olmadi_uzulme", "No funcionó. :( No te preocupes inténtalo de nuevo."},
		
		{"tr_kamyonu_sec", "Kamyonu seç."},
		{"en_kamyonu_sec", "Choose your truck."},
		{"fr_kamyonu_sec", "Choisissez votre camion."},
		{"de_kamyonu_sec", "Wähle deinen Lastwagen."},
		{"es_kamyonu_sec", "Elige tu Camión."},
		
		{"tr_bitir_butonuna_dokun", "Bitir butonuna dokun."},
		{"en_bitir_butonuna_dokun", "Touch the Complete button."},
		{"fr_bitir_butonuna_dokun", "Appuyez sur le bouton Compléter."},
		{"de_bitir_butonuna_dokun", "Drücke den Fertig-Button."},
		{"es_bitir_butonuna_dokun", "Toca el botón de Completar."},
		
		{"tr_iste_oldu", "İşte oldu!"},
		{"en_iste_oldu", "Now, is completed!"},
		{"fr_iste_oldu", "Maintenant, est terminé !"},
		{"de_iste_oldu", "Nun, es ist vervollständigt!"},
		{"es_iste_oldu", "¡Ahora está completo!"},
		
		{"tr_simdi_tasima_isine_devam", "Şimdi taşıma işine devam et, yeni taşıtlar al. Daha fazla kazanç için depoyu kontrol edip tekliflere göz atmayı unutma."},
		{"en_simdi_tasima_isine_devam", "Now continue on transportation business, buy new vehicles. Don’t forget to check the storage and offers."},
		{"fr_simdi_tasima_isine_devam", "Maintenant continuez les transports, achetez des véhicules neufs. N’oubliez pas de vérifier le stockage et les offres."},
		{"de_simdi_tasima_isine_devam", "Mache nun mit dem Transportgeschäft weiter, kaufe neue Transportmittel. Vergiss nicht das Lager und die Angebote zu prüfen."},
		{"es_simdi_tasima_isine_devam", "Ahora continua con el negocio de transporte, y compra nuevos vehículos. No olvides revisar las ofertas y el depósito."},
		
		{"tr_simdi_park_edemezsin", "Şimdi park edemezsin! Kargo simgesini takip et."},
		{"en_simdi_park_edemezsin", "You can’t park right now! Follow the cargo icon."},
		{"fr_simdi_park_edemezsin", "Vous ne pouvez pas vous garer maintenant ! Suivez l'icône de la cargaison."},
		{"de_simdi_park_edemezsin", "Du kannst gerade nicht parken! Folge dem Cargo-Icon."},
		{"es_simdi_park_edemezsin", "¡No se puede estacionar ahora mismo! Sigue el ícono del cargamento."},
		
		{"tr_muzik_ses", "Müzik:"},
		{"en_muzik_ses", "Music:"},
		{"fr_muzik_ses", "Musique:"},
		{"de_muzik_ses", "Musik:"},
		{"es_muzik_ses", "Música:"},
		
		{"tr_efekt_ses", "Ses Efektleri:"},
		{"en_efekt_ses", "Sound Effects:"},
		{"fr_efekt_ses", "Effets Sonores:"},
		{"de_efekt_ses", "Soundeffekte:"},
		{"es_efekt_ses", "Efectos de Sonido:"},
		
		{"tr_magaza_baglanilamadi", "Mağazaya bağlanılamadı!"},
		{"en_magaza_baglanilamadi", "Couldn’t connect to the store!"},
		{"fr_magaza_baglanilamadi", "Impossible de se connecter à la magasin!"},
		{"de_magaza_baglanilamadi", "Konnte nicht mit dem Laden verbinden!"},
		{"es_magaza_baglanilamadi", "¡No se pudo conectar a la tienda!"},
		
		{"tr_islem_basarisiz", "İşlem başarısız!"},
		{"en_islem_basarisiz", "Process fails!"},
		{"fr_islem_basarisiz", "Processus échoue!"},
		{"de_islem_basarisiz", "Prozess fehlgeschlagen!"},
		{"es_islem_basarisiz", "¡Proceso fallido!"},
		
		{"tr_sorgulaniyor", "Sorgulanıyor..."},
		{"en_sorgulaniyor", "Processing..."},
		{"fr_sorgulaniyor", "Traitement en cours..."},
		{"de_sorgulaniyor", "Verarbeiten..."},
		{"es_sorgulaniyor", "Procesando..."},
		
		{"tr_baglanti_basarisiz", "Bağlantı başarısız!"},
		{"en_baglanti_basarisiz", "Connection fails!"},
		{"fr_baglanti_basarisiz", "Échec de la connexion !"},
		{"de_baglanti_basarisiz", "Verbindung fehlgeschlagen!"},
		{"es_baglanti_basarisiz", "¡Falla de conexión!"},
		
		{"tr_gecersiz_kod", "Geçersiz kod!"},
		{"en_gecersiz_kod", "Invalid code!"},
		{"fr_gecersiz_kod", "Code invalide!"},
		{"de_gecersiz_kod", "Ungültiger Code!"},
		{"es_gecersiz_kod", "¡Código Inválido!"},
		
		{"tr_kullanilmis_kod", "Bu kod kullanıldı!"},
		{"en_kullanilmis_kod", "This code is used!"},
		{"fr_kullanilmis_kod", "Ce code est utilisé!"},
		{"de_kullanilmis_kod", "Dieser Code wurde bereits genutzt!"},
		{"es_kullanilmis_kod", "¡Este código está usado!"},
		
		
		
		{"tr_anahtar", "Anahtar"},
		{"en_anahtar", "Key"},
		{"fr_anahtar", "Clé"},
		{"de_anahtar", "Schlüssel"},
		{"es_anahtar", "Clave"},
		
		{"tr_versiyoneski", "Yeni versiyon yayında! Güncelledikten sonra kaldığın yerden devam edebilirsin."},
		{"en_versiyoneski", "New version is available! After you upgrade it, you can continue where you left of."},
		{"fr_versiyoneski", "La nouvelle version est disponible ! Après l’amélioration, vous pouvez continuer là où vous avez laissé la partie."},
		{"de_versiyoneski", "Neue Version verfügbar! Nach dem Update kannst du weiter machen, wo du aufgehört hast."},
		{"es_versiyoneski", "¡Una nueva versión está disponible! Después de hacer la actualización, puedes continuar desde donde lo dejaste."},
		
		{"tr_iletmek_istediklerin", "Bize iletmek istediklerini buraya yazabilirsin:"},
		{"en_iletmek_istediklerin", "Whatever you want to tell us, you can write in here:"},
		{"fr_iletmek_istediklerin", "Peu importe ce que vous voulez nous dire, vous pouvez l’écrire ici:"},
		{"de_iletmek_istediklerin", "Was immer du uns sagen möchtest, du kannst es hier reinschreiben:"},
		{"es_iletmek_istediklerin", "Cualquier cosa que desees decirnos, puede escribirlo aquí:"},
		
		{"tr_iletisim_kurdugun_icin", "İletişim kurduğun için teşekkürler. En kısa zamanda bunun için birşeyler yapacağız."},
		{"en_iletisim_kurdugun_icin", "Thank you for your communication. We will fix the issue as soon as possible."},
		{"fr_iletisim_kurdugun_icin", "Je vous remercie pour votre communication. Nous allons résoudre le problème dès que possible."},
		{"de_iletisim_kurdugun_icin", "Danke für deine Kommunikation. Wir lösen das Problem schnellstmöglich."},
		{"es_iletisim_kurdugun_icin", "Gracias por comunicarte, solucionaremos el problema tan pronto como sea posible."},
		
		{"tr_zaman_gun_saat", "{0}g {1}sa"},
		{"en_zaman_gun_saat", "{0}d {1}h"},
		{"fr_zaman_gun_saat", "{0}j {1}h"},
		{"de_zaman_gun_saat", "{0}t {1}st"},
		{"es_zaman_gun_saat", "{0}d {1}h"},
		
		{"tr_zaman_saat_dakika", "{0}sa {1}dk"},
		{"en_zaman_saat_dakika", "{0}h {1}m"},
		{"fr_zaman_saat_dakika", "{0}h {1}m"},
		{"de_zaman_saat_dakika", "{0}st {1}m"},
		{"es_zaman_saat_dakika", "{0}h {1}m"},
		
		{"tr_zaman_dakika_saniye", "{0}dk {1}sn"},
		{"en_zaman_dakika_saniye", "{0}m {1}s"},
		{"fr_zaman_dakika_saniye", "{0}m {1}s"},
		{"de_zaman_dakika_saniye", "{0}m {1}se"},
		{"es_zaman_dakika_saniye", "{0}m {1}s"},

		{"tr_zaman_gun", "{0}g"},
		{"en_zaman_gun", "{0}d"},
		{"fr_zaman_gun", "{0}j"},
		{"de_zaman_gun", "{0}t"},
		{"es_zaman_gun", "{0}d"},
		
		{"tr_zaman_saat", "{0}sa"},
		{"en_zaman_saat", "{0}h"},
		{"fr_zaman_saat", "{0}h"},
		{"de_zaman_saat", "{0}st"},
		{"es_zaman_saat", "{0}h"},
		
		{"tr_zaman_dakika", "{0}dk"},
		{"en_zaman_dakika", "{0}m"},
		{"fr_zaman_dakika", "{0}m"},
		{"de_zaman_dakika", "{0}m"},
		{"es_zaman_dakika", "{0}m"},
		
		{"tr_zaman_saniye", "{0}sn"},
		{"en_zaman_saniye", "{0}s"},
		{"fr_zaman_saniye", "{0}s"},
		{"de_zaman_saniye", "{0}se"},
		{"es_zaman_saniye", "{0}s"},
		
		{"tr_", "tr"},
		{"en_", "en"},
		{"fr_", "fr"},
		{"de_", "de"},
		{"es_", "es"}
	};
	
	/// <summary>
	/// Holds display names for goods and for repair parts. The repair-part keys end in a number
	/// from 1 to 6 for each of the three kinds: "tamirkamyon", "tamirgemi" and "tamirucak". A
	/// caller can therefore build a key from a number. For example, "en_" + "tamirgemi" + 3 gives
	/// "en_tamirgemi3", which maps to "Anchor". Numbers 0 and 7 have no entry, so the indexer
	/// throws KeyNotFoundException for them. Goods keys are single run-together words without extra
	/// underscores ("pamukkumas", "demirprofil"), so the key is always the prefix, one underscore,
	/// and that word.
	/// </summary>
	public Dictionary<string, string> to = new Dictionary<string, string>() {
		{"tr_pamuk", "Pamuk"},
		{"en_pamuk", "Cotton"},
		{"fr_pamuk", "Coton"},
		{"de_pamuk", "Baumwolle"},
		{"es_pamuk", "Algodón"},
		
		{"tr_plastik", "Plastik"},
		{"en_plastik", "Plastic"},
		{"fr_plastik", "Plastique"},
		{"de_plastik", "Plastik"},
		{"es_plastik", "Plástico"},
		
		{"tr_demir", "Demir"},
		{"en_demir", "Iron"},
		{"fr_demir", "Fer"},
		{"de_demir", "Eisen"},
		{"es_demir", "Hierro"},
		
		{"tr_boya", "Boya"},
		{"en_boya", "Paint"},
		{"fr_boya", "Peinture"},
		{"de_boya", "Farbe"},
		{"es_boya", "Pintura"},
		
		{"tr_dogalgaz", "Doğal Gaz"},
		{"en_dogalgaz", "Natural Gas"},
		{"fr_dogalgaz", "Gaz Naturel"},
		{"de_dogalgaz", "Natürliches Gas"},
		{"es_dogalgaz", "Gas Natural"},
		
		{"tr_tahta", "Tahta"},
		{"en_tahta", "Plank"},
		{"fr_tahta", "Planches"},
		{"de_tahta", "Planke"},
		{"es_tahta", "Tablones"},
		
		{"tr_yun", "Yün"},
		{"en_yun", "Wool"},
		{"fr_yun", "Laine"},
		{"de_yun", "Wolle"},
		{"es_yun", "Lana"},
		
		{"tr_odun", "Odun"},
		{"en_odun", "Wood"},
		{"fr_odun", "Bois"},
		{"de_odun", "Holz"},
		{"es_odun", "Madera"},
		
		{"tr_ipek", "İpek"},
		{"en_ipek", "Silk"},
		{"fr_ipek", "Soie"},
		{"de_ipek", "Seide"},
		{"es_ipek", "Seda"},
		
		{"tr_kaucuk", "Kauçuk"},
		{"en_kaucuk", "Rubber"},
		{"fr_kaucuk", "Caoutchouc"},
		{"de_kaucuk", "Gummi"},
		{"es_kaucuk", "Caucho"},
		
		{"tr_kum", "Kum"},
		{"en_kum", "Sand"},
		{"fr_kum", "Sable"},
		{"de_kum", "Sand"},
		{"es_kum", "Arena"},
		
		{"tr_pamukkumas", "Pamuk Kumaş"},
		{"en_pamukkumas", "Cotton Fabric"},
		{"fr_pamukkumas", "Tissue en Coton"},
		{"de_pamukkumas", "Baumwollstoff"},
		{"es_pamukkumas", "Tela de Algodón"},
		
		{"tr_yunkumas", "Yun Kumaş"},
		{"en_yunkumas", "Wool Fabric"},
		{"fr_yunkumas", "Tissue en Laine"},
		{"de_yunkumas", "Wollgewebe"},
		{"es_yunkumas", "Tela de Lana"},
		
		{"tr_ipekkumas", "İpek Kumaş"},
		{"en_ipekkumas", "Silk Fabric"},
		{"fr_ipekkumas", "Tissue en Soie"},
		{"de_ipekkumas", "Seidengewebe"},
		{"es_ipekkumas", "Tela de Seda"},
		
		{"tr_pamukiplik", "Pamuk İplik"},
		{"en_pamukiplik", "Cotton Yarn"},
		{"fr_pamukiplik", "Fil de Coton"},
		{"de_pamukiplik", "Baumwollgarn"},
		{"es_pamukiplik", "Hilados de Algodón"},
		
		{"tr_yuniplik", "Yün İplik"},
		{"en_yuniplik", "Wool Yarn"},
		{"fr_yuniplik", "Fil de Laine"},
		{"de_yuniplik", "Wollgarn"},
		{"es_yuniplik", "Hilados de Lana"},
		
		{"tr_ipekiplik", "İpek İplik"},
		{"en_ipekiplik", "Silk Yarn"},
		{"fr_ipekiplik", "Fil de Soie"},
		{"de_ipekiplik", "Seidengarn"},
		{"es_ipekiplik", "Hilados de Seda"},
		
		{"tr_sunger", "Sünger"},
		{"en_sunger", "Sponge"},
		{"fr_sunger", "Eponge"},
		{"de_sunger", "Schwamm"},
		{"es_sunger", "Esponja"},
		
		{"tr_derikumas", "Deri Kumaş"},
		{"en_derikumas", "Leather Fabric"},
		{"fr_derikumas", "Tissue en Cuir"},
		{"de_derikumas", "Ledergewebe"},
		{"es_derikumas", "Tela de Cuero"},
		
		{"tr_deri", "Deri"},
		{"en_deri", "Leather"},
		{"fr_deri", "Cuir"},
		{"de_deri", "Leder"},
		{"es_deri", "Cuero"},
		
		{"tr_kaztuyu", "Kaz Tüyü"},
		{"en_kaztuyu", "Goose Feather"},
		{"fr_kaztuyu", "Plume d’oie"},
		{"de_kaztuyu", "Gansfeder"},
		{"es_kaztuyu", "Plumas de Ganso"},
		
		{"tr_karton", "Karton"},
		{"en_karton", "Carton"},
		{"fr_karton", "Carton"},
		{"de_karton", "Karton"},
		{"es_karton", "Cartón"},
		
		{"tr_kagit", "Kağıt"},
		{"en_kagit", "Paper"},
		{"fr_kagit", "Papier"},
		{"de_kagit", "Papier"},
		{"es_kagit", "Papel"},
		
		{"tr_yosun", "Yosun"},
		{"en_yosun", "Seaweed"},
		{"fr_yosun", "Algue"},
		{"de_yosun", "Algen"},
		{"es_yosun", "Algas"},
		
		{"tr_petrol", "Petrol"},
		{"en_petrol", "Petrol"},
		{"fr_petrol", "Essence"},
		{"de_petrol", "Benzin"},
		{"es_petrol", "Petróleo"},
		
		{"tr_civi", "Çivi"},
		{"en_civi", "Nail"},
		{"fr_civi", "Clou"},
		{"de_civi", "Nagel"},
		{"es_civi", "Clavo"},
		
		{"tr_kablo", "Kablo"},
		{"en_kablo", "Cable"},
		{"fr_kablo", "Câble"},
		{"de_kablo", "Kabel"},
		{"es_kablo", "Cable"},
		
		{"tr_cam", "Cam"},
		{"en_cam", "Glass"},
		{"fr_cam", "Verre"},
		{"de_cam", "Glas"},
		{"es_cam", "Vidrio"},
		
		{"tr_bakir", "Bakır"},
		{"en_bakir", "Copper"},
		{"fr_bakir", "Cuivre"},
		{"de_bakir", "Kupfer"},
		{"es_bakir", "Cobre"},
		
		{"tr_aluminyum", "Aluminyum"},
		{"en_aluminyum", "Aluminum"},
		{"fr_aluminyum", "Aluminium"},
		{"de_aluminyum", "Aluminium"},
		{"es_aluminyum", "Aluminio"},
		
		{"tr_demirprofil", "Demir Profil"},
		{"en_demirprofil", "Iron Profile"},
		{"fr_demirprofil", "Profil de Fer"},
		{"de_demirprofil", "Eisenprofil"},
		{"es_demirprofil", "Perfil de Hierro"},
		
		{"tr_bakirprofil", "Bakır Profil"},
		{"en_bakirprofil", "Copper Profile"},
		{"fr_bakirprofil", "Profil de Cuivre"},
		{"de_bakirprofil", "Kupferprofil"},
		{"es_bakirprofil", "Perfil de Cobre"},
		
		{"tr_aluminyumprofil", "Aluminyum Profil"},
		{"en_aluminyumprofil", "Aluminum Profile"},
		{"fr_aluminyumprofil", "Profil d’Aluminium"},
		{"de_aluminyumprofil", "Aluminiumprofil"},
		{"es_aluminyumprofil", "Perfil de Aluminio"},
		
		{"tr_cimento", "Çimento"},
		{"en_cimento", "Cement"},
		{"fr_cimento", "Ciment"},
		{"de_cimento", "Zement"},
		{"es_cimento", "Cemento"},
		
		{"tr_kil", "Kil"},
		{"en_kil", "Clay"},
		{"fr_kil", "Argile"},
		{"de_kil", "Ton"},
		{"es_kil", "Barro"},
		
		{"tr_cakil", "Çakıl"},
		{"en_cakil", "Gravel"},
		{"fr_cakil", "Gravier"},
		{"de_cakil", "Kies"},
		{"es_cakil", "Gravilla"},
		
		{"tr_mermer", "Mermer"},
		{"en_mermer", "Marble"},
		{"fr_mermer", "Marbre"},
		{"de_mermer", "Marmor"},
		{"es_mermer", "Mármol"},
		
		{"tr_komur", "Kömür"},
		{"en_komur", "Coal"},
		{"fr_komur", "Charbon"},
		{"de_komur", "Kohle"},
		{"es_komur", "Carbón"},
		
		{"tr_tugla", "Tuğla"},
		{"en_tugla", "Brick"},
		{"fr_tugla", "Brique"},
		{"de_tugla", "Backsteine"},
		{"es_tugla", "Ladrillo"},
		
		{"tr_altin", "Altin"},
		{"en_altin", "Gold"},
		{"fr_altin", "Or"},
		{"de_altin", "Gold"},
		{"es_altin", "Oro"},
		
		{"tr_elmas", "Elmas"},
		{"en_elmas", "Diamond"},
		{"fr_elmas", "Diamant"},
		{"de_elmas", "Diamanten"},
		{"es_elmas", "Diamante"},
		
		{"tr_yakut", "Yakut"},
		{"en_yakut", "Ruby"},
		{"fr_yakut", "Rubis"},
		{"de_yakut", "Rubin"},
		{"es_yakut", "Rubí"},
		
		{"tr_gumus", "Gümüş"},
		{"en_gumus", "Silver"},
		{"fr_gumus", "Argent"},
		{"de_gumus", "Silber"},
		{"es_gumus", "Plata"},
		
		{"tr_bor", "Bor"},
		{"en_bor", "Boron"},
		{"fr_bor", "Bore"},
		{"de_bor", "Bor"},
		{"es_bor", "Boro"},
		
		{"tr_inci", "İnci"},
		{"en_inci", "Pearl"},
		{"fr_inci", "Perle"},
		{"de_inci", "Perle"},
		{"es_inci", "Perla"},
		
		{"tr_dogaltas", "Doğal Taş"},
		{"en_dogaltas", "Natural Stone"},
		{"fr_dogaltas", "Pierre Naturelle"},
		{"de_dogaltas", "Natürlicher Stein"},
		{"es_dogaltas", "Piedra Natural"},
		
		{"tr_tamirkamyon1", "Kamyon Kapısı"},
		{"en_tamirkamyon1", "Truck Door"},
		{"fr_tamirkamyon1", "Porte de Camion"},
		{"de_tamirkamyon1", "Lastwagentür"},
		{"es_tamirkamyon1", "Puerta del Camión"},
		
		{"tr_tamirkamyon2", "Egzoz"},
		{"en_tamirkamyon2", "Exhaust"},
		{"fr_tamirkamyon2", "Échappement"},
		{"de_tamirkamyon2", "Auspuff"},
		{"es_tamirkamyon2", "Exhaust"},
		
		{"tr_tamirkamyon3", "Jant"},
		{"en_tamirkamyon3", "Rim"},
		{"fr_tamirkamyon3", "Jante"},
		{"de_tamirkamyon3", "Felge"},
		{"es_tamirkamyon3", "Rueda"},
		
		{"tr_tamirkamyon4", "Kasnak Gergi"},
		{"en_tamirkamyon4", "Pulley Tensioner"},
		{"fr_tamirkamyon4", "Poulie-Tendeur"},
		{"de_tamirkamyon4", "Riemenspanner"},
		{"es_tamirkamyon4", "Polea Tensora"},
		
		{"tr_tamirkamyon5", "Piston"},
		{"en_tamirkamyon5", "Piston"},
		{"fr_tamirkamyon5", "Piston"},
		{"de_tamirkamyon5", "Kolben"},
		{"es_tamirkamyon5", "Pistón"},
		
		{"tr_tamirkamyon6", "Krank Mili"},
		{"en_tamirkamyon6", "Crank Shaft"},
		{"fr_tamirkamyon6", "Vilebrequin"},
		{"de_tamirkamyon6", "Kurbelwelle"},
		{"es_tamirkamyon6", "Cigüeñal"},
		
		{"tr_tamirgemi1", "Kürek"},
		{"en_tamirgemi1", "Paddle"},
		{"fr_tamirgemi1", "Paddle"},
		{"de_tamirgemi1", "Paddel"},
		{"es_tamirgemi1", "Paddle"},
		
		{"tr_tamirgemi2", "Dümen Küreği"},
		{"en_tamirgemi2", "Rudder Paddle"},
		{"fr_tamirgemi2", "Gouvernail Paddle"},
		{"de_tamirgemi2", "Ruder Paddel"},
		{"es_tamirgemi2", "Timón Paddle"},
		
		{"tr_tamirgemi3", "Çapa"},
		{"en_tamirgemi3", "Anchor"},
		{"fr_tamirgemi3", "Ancre"},
		{"de_tamirgemi3", "Anker"},
		{"es_tamirgemi3", "Ancla"},
		
		{"tr_tamirgemi4", "Dümen"},
		{"en_tamirgemi4", "Rudder"},
		{"fr_tamirgemi4", "Gouvernail"},
		{"de_tamirgemi4", "Steuerruder"},
		{"es_tamirgemi4", "Timón"},
		
		{"tr_tamirgemi5", "Depo"},
		{"en_tamirgemi5", "Tank"},
		{"fr_tamirgemi5", "Réservoir de Carburant"},
		{"de_tamirgemi5", "Benzintank"},
		{"es_tamirgemi5", "Depósito de Combustible"},
		
		{"tr_tamirgemi6", "Pervane"},
		{"en_tamirgemi6", "Propeller"},
		{"fr_tamirgemi6", "Hélice"},
		{"de_tamirgemi6", "Propeller"},
		{"es_tamirgemi6", "Hélice"},
		
		{"tr_tamirucak1", "Uçak Kapısı"},
		{"en_tamirucak1", "Plane Door"},
		{"fr_tamirucak1", "Porte d'Avion"},
		{"de_tamirucak1", "Flugzeugtür"},
		{"es_tamirucak1", "Puerta de Avión"},
		
		{"tr_tamirucak2", "İniş Takımı"},
		{"en_tamirucak2", "Landing Gear"},
		{"fr_tamirucak2", "Train d'Atterrissage"},
		{"de_tamirucak2", "Fahrwerk"},
		{"es_tamirucak2", "Tren de Aterrizaje"},
		
		{"tr_tamirucak3", "Kuyruk Bölümü"},
		{"en_tamirucak3", "Empennage"},
		{"fr_tamirucak3", "Empennage"},
		{"de_tamirucak3", "Leitwerk"},
		{"es_tamirucak3", "Empenage"},
		
		{"tr_tamirucak4", "Motor"},
		{"en_tamirucak4", "Engine"},
		{"fr_tamirucak4", "Machine"},
		{"de_tamirucak4", "Motor"},
		{"es_tamirucak4", "Motor"},
		
		{"tr_tamirucak5", "Kanat"},
		{"en_tamirucak5", "Wing"},
		{"fr_tamirucak5", "Aile"},
		{"de_tamirucak5", "Tragfläche"},
		{"es_tamirucak5", "Ala"},
		
		{"tr_tamirucak6", "Kontrol Paneli"},
		{"en_tamirucak6", "Control Board"},
		{"fr_tamirucak6", "Tableau de Contrôle"},
		{"de_tamirucak6", "Kontrolltafel"},
		{"es_tamirucak6", "Tablero de Control"},
	};
}

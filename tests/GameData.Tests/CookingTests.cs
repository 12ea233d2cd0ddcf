/*
 * Puts every Cocina_ table and the two Food_ tables through RoundTrip.Check, one table per test.
 * Each test calls Save.OpenNew with the table's name and then calls Check with the record class
 * first and its list class second. The name string is the record class name in lower case. The
 * list class adds a single s, even to long names such as Cocina_receta_resultado_adecuacion. No
 * two tests here open the same name.
 */
using Xunit;

namespace GameData.Tests
{
    public class CookingTests
    {
        /// <summary>
        /// A new table needs a test of this shape: a [Fact] method, OpenNew with the table name,
        /// then Check with both classes. Without [Fact], xUnit does not run the method.
        /// </summary>
        [Fact]
        public void CocinaDesafioDataRecords()
        {
            Save.OpenNew("cocina_desafio_data");
            RoundTrip.Check<DAO.Cocina_desafio_data, DAO.Cocina_desafio_datas>();
        }

        [Fact]
        public void CocinaIngredienteAdecuacionRecords()
        {
            Save.OpenNew("cocina_ingrediente_adecuacion");
            RoundTrip.Check<DAO.Cocina_ingrediente_adecuacion, DAO.Cocina_ingrediente_adecuacions>();
        }

        [Fact]
        public void CocinaIngredienteDataRecords()
        {
            Save.OpenNew("cocina_ingrediente_data");
            RoundTrip.Check<DAO.Cocina_ingrediente_data, DAO.Cocina_ingrediente_datas>();
        }

        [Fact]
        public void CocinaIngredienteGastronomiaAdecuacionRecords()
        {
            // This is the longest name in the file, and it follows the same rules: a lower-case
            // table string and a list class that adds one s.
            Save.OpenNew("cocina_ingrediente_gastronomia_adecuacion");
            RoundTrip.Check<DAO.Cocina_ingrediente_gastronomia_adecuacion, DAO.Cocina_ingrediente_gastronomia_adecuacions>();
        }

        [Fact]
        public void CocinaIngredienteOwnedRecords()
        {
            Save.OpenNew("cocina_ingrediente_owned");
            RoundTrip.Check<DAO.Cocina_ingrediente_owned, DAO.Cocina_ingrediente_owneds>();
        }

        [Fact]
        public void CocinaIngredienteTiendaRecords()
        {
            Save.OpenNew("cocina_ingrediente_tienda");
            RoundTrip.Check<DAO.Cocina_ingrediente_tienda, DAO.Cocina_ingrediente_tiendas>();
        }

        [Fact]
        public void CocinaMinijuegoTemaAlimentoRecords()
        {
            Save.OpenNew("cocina_minijuego_tema_alimento");
            RoundTrip.Check<DAO.Cocina_minijuego_tema_alimento, DAO.Cocina_minijuego_tema_alimentos>();
        }

        [Fact]
        public void CocinaRecetaRecords()
        {
            Save.OpenNew("cocina_receta");
            RoundTrip.Check<DAO.Cocina_receta, DAO.Cocina_recetas>();
        }

        [Fact]
        public void CocinaRecetaDefaultRecords()
        {
            Save.OpenNew("cocina_receta_default");
            RoundTrip.Check<DAO.Cocina_receta_default, DAO.Cocina_receta_defaults>();
        }

        [Fact]
        public void CocinaRecetaEspecialRecords()
        {
            Save.OpenNew("cocina_receta_especial");
            RoundTrip.Check<DAO.Cocina_receta_especial, DAO.Cocina_receta_especials>();
        }

        [Fact]
        public void CocinaRecetaOwnedRecords()
        {
            Save.OpenNew("cocina_receta_owned");
            RoundTrip.Check<DAO.Cocina_receta_owned, DAO.Cocina_receta_owneds>();
        }

        [Fact]
        public void CocinaRecetaResultadoAdecuacionRecords()
        {
            Save.OpenNew("cocina_receta_resultado_adecuacion");
            // The string and both type arguments must name the same table; a mismatch between them
            // would check one table after opening another.
            RoundTrip.Check<DAO.Cocina_receta_resultado_adecuacion, DAO.Cocina_receta_resultado_adecuacions>();
        }

        [Fact]
        public void CocinaUtensilioDataRecords()
        {
            Save.OpenNew("cocina_utensilio_data");
            RoundTrip.Check<DAO.Cocina_utensilio_data, DAO.Cocina_utensilio_datas>();
        }

        [Fact]
        public void CocinaUtensilioGastronomiaAdecuacionRecords()
        {
            Save.OpenNew("cocina_utensilio_gastronomia_adecuacion");
            RoundTrip.Check<DAO.Cocina_utensilio_gastronomia_adecuacion, DAO.Cocina_utensilio_gastronomia_adecuacions>();
        }

        [Fact]
        public void CocinaUtensilioOwnedRecords()
        {
            Save.OpenNew("cocina_utensilio_owned");
            RoundTrip.Check<DAO.Cocina_utensilio_owned, DAO.Cocina_utensilio_owneds>();
        }

        [Fact]
        public void CocinaUtensilioSkillRecords()
        {
            Save.OpenNew("cocina_utensilio_skill");
            RoundTrip.Check<DAO.Cocina_utensilio_skill, DAO.Cocina_utensilio_skills>();
        }

        /// <summary>
        /// The two food tables sit in this class with the Cocina ones and follow the same two-call
        /// pattern.
        /// </summary>
        [Fact]
        public void FoodDataRecords()
        {
            Save.OpenNew("food_data");
            RoundTrip.Check<DAO.Food_data, DAO.Food_datas>();
        }

        [Fact]
        public void FoodOwnedRecords()
        {
            // Owned tables such as this one, the ingredient ones and the utensil ones are each
            // checked on their own, apart from the data table they pair with by name.
            Save.OpenNew("food_owned");
            RoundTrip.Check<DAO.Food_owned, DAO.Food_owneds>();
        }
    }
}

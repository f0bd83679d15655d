namespace Solrivex.Lobby.Lobby.Carousel
{
	/// <summary>
	/// Модель по которой вычисляется местоположения элементов в карусели
	/// </summary>
	public interface ICarouselModel
	{
		/// <summary>
		/// Рассчитать коэффициент масштабирования
		/// </summary>
		void CalcPositionAndScale(float offset, int originalPos, out float xPos, out float scale, out bool backSide);
	}
}

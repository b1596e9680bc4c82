namespace System.Collections.Generic
{
	public static class ArrayExtensions
	{
		/// <summary>
		/// Итерация по массиву с элементами типа Value. Возвращает элемент, расположенный по индексу index.
		/// Если выход индекса за границы (выше или ниже размера коллекции), возвращает default(Value).
		/// </summary>
		public static T GetOrDefault<T>(this IList<T> array, int index)
		{
			if (array == null)
				return default;
			if (index < 0 || index >= array.Count)
				return default(T);
			return array[index];
		}

		/// <summary>
		/// Итерация по массиву с элементами типа Value. Возвращает элемент, расположенный по индексу index.
		/// Если выход индекса за границы (выше или ниже размера коллекции), возвращает default(Value).
		/// </summary>
		public static T Get<T>(this IList<T> array, int index) where T : class
		{
			if (array == null)
				return default;
			if (index < 0 || index >= array.Count)
				return default(T);
			return array[index];
		}

		/// <summary>
		/// Итерация по массиву с элементами типа Value. Возвращает элемент, расположенный по индексу index.
		/// Если выход индекса за границы (выше или ниже размера коллекции), возвращает defaultValue.
		/// </summary>
		public static T Get<T>(this IList<T> array, int index, T defaultValue)
		{
			if (array == null)
				return defaultValue;
			if (index < 0 || index >= array.Count)
				return defaultValue;
			return array[index];
		}

        /// <summary>
        /// Итерация по массиву с элементами типа Value?. Возвращает элемент, расположенный по индексу index.
        /// Возвращаемое пустое значение может обозначать либо выход за границы массива, либо неопределенное значение элемента.
        /// </summary>
        public static T? TryGet<T>(this IList<T> array, int index) where T : struct
		{
			if (array == null)
				return default;
			if (index < 0 || index >= array.Count)
				return default;
			return array[index];
		}
	}
}

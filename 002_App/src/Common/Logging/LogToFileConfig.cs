/*
 * Serializable settings for logging to a file, edited in the Unity inspector: the file name, how
 * its path is built, whether to start a new file, and which LoggingPlugin levels are written.
 */
using UnityEngine;

namespace Common.Logging
{
	[System.Serializable]
	public struct LogToFileConfig
	{
		public string fileName;

		[Tooltip("Использовать путь проекта или сборки")]
		public bool usePersistentDataPath;

		[Tooltip("Добавить папка локального юзера")]
		public bool useEnvironmentUserName;

		[Tooltip("Добавляет локальный путь к хранилищу")]
		public string pathLocal;

		[Tooltip("Создавать новый файл для лога")]
		public bool fileNew;

		[Tooltip("Уровни логирвоания только в списке иначе макс уровень из списка")]
		public bool only;

		[Tooltip("Урвоень логирвоания")]
		public LoggingPlugin.LogLevel[] levels;
	}
}

using System;
using App.Game;
using UnityEngine;

namespace App.Net
{
	/// <summary>
	/// Информация о трансляторе сервера, построена на информации о конфиге, с подготовкой к сетевому соединению, 
	/// реализует расширение от юнити CustomYieldInstruction, что позволяет ожидать завершения  
	/// </summary>
	public class NetServerEntry : CustomYieldInstruction, ICustomYield, IServerEntryInfo
	{
		private const float PINT_TIME_OVER = 3; // Время для дополнительного таймера пинга. В случае исчерпания, то пинг сброситься по таймауту 

		private float      serverPingStartTime;    // Время начала пинга
		private Ping       pingUnity;              // Пинг юнити (он не надежный)
		private PingByTCPSocket pingTcp;           // Пинг по rtd Tcp socket 
		private int        latency       = -1;
		private int        indexPort     = -1;    // если порт равно -1, то это значит что порт еще не настроен, и будет инициализирован рандомным значением
		private string     addressConst  = string.Empty;

		/// <summary> Создать новый трансляторм сервера </summary>
		/// <param name="config">Конфигурация трансулятора</param>
		public NetServerEntry( NetServerConfig config )
		{
			Config = config;
			Id     = Config.Id;

			// On a new instance indexPort is always -1, so a random start index is always drawn.
			if( indexPort < 0 ) // random
			{
				indexPort = UnityEngine.Random.Range( 0, config.Ports.Length );
			}

			// The increment is stored back, so the start index is shifted by one: with 3 ports a
			// start of 2 gives 3 % 3 = 0, i.e. Ports[0], and a start of 0 gives Ports[1].
			Port = config.Ports.Length > 1
				? config.Ports[ ( indexPort += 1 ) % config.Ports.Length ] // В случае нескольких портов, выбираем в рандом/прогрессией (переходит между соседними в случайный стартовый)
				: config.Ports[ 0 ];                                       // Если порт один
		}

		public string Id { get; private set; }

		public string Host => Config != null ? Config.Host : string.Empty;

		private int               Port        { get; set; }          // Порт конфигурации
		private NetServerConfig   Config      { get; set; }          // Конфигурация транслятора
		private DNSResolver       DNSResolver { get; set; }          // Если нет Ip адреса, то полчучить его через host 

		// Yield instruction contract -------------
		public override bool keepWaiting => !CompletedSuccess && ( DNSResolver == null || !DNSResolver.HasCompleted ); // Если нет Ip адреса, то надо подождать получения DNS server
		public                      bool CompletedSuccess => !string.IsNullOrEmpty( Address ); // Считается законченым если адрес успешно установлен
		// -----------------

		public string Address
		{
			get
			{
				if( !string.IsNullOrEmpty( addressConst ) ) // Если Ip адрес указан в конфиге и DNSResolver не требуется
				{
					return addressConst;
				}

				if( DNSResolver == null || !DNSResolver.CompletedSuccess ) // Если DNSResolver не успешно завершился
				{
					return string.Empty;
				}

				// An IPv6 result is formatted as address#port; otherwise it is host:port, e.g. a
				// host with port 20031 gives "host:20031".
				return DNSResolver.Ipv6
					? $"{DNSResolver.AddressIpv6}#{Port}"
					: $"{Host}:{Port}";
			}
		}

		private string Ip =>
			DNSResolver != null && DNSResolver.CompletedSuccess
				? DNSResolver.Ipv6
					? DNSResolver.AddressIpv6.ToString()
					: DNSResolver.AddressIpv4.ToString()
				: string.Empty;

		public bool HasPingRequest      { get; private set; }         // Был запрос на пинг
		public bool HasPing { get; private set; }                     // Пинг уже старовал
		public bool IsPingFail          { get; private set; }         // Пинг на этом сервере не работает, начался процесс проверки (не работает на локале)
		public bool PingCompleted       { get; private set; }         // Проверка закончилась
		public int  Rtt                 { get => latency;
			private set => this.latency  = value; }                   // Задержка в мс
		public bool IsPingTimeOver { get; private set; }              // Таймер пинга завершился, по timeout

		/// <summary> Пинг по юнита готов к использованию </summary>
		private bool IsPingUnityDone => pingUnity != null && pingUnity.isDone;

		/// <summary> Пинг на сокеты готов к использованию </summary>
		private bool IsPingTcpDone => pingTcp != null && pingTcp.CompletedSuccess;

		/// <summary>
		/// Обновление состояния пинга
		/// </summary>
		public void PingUpdate()
		{
			if( PingCompleted ) // если пинг закончился, нечего обновлять
			{
				return;
			}

			// HasPing is set before the IP check, so a missing IP fails once and is not retried on
			// every update.
			if( !IsPingFail // проверка не проваленна
			    && !HasPing // не был старован пинг
			    && !keepWaiting ) // Адрес уже получен
			{
				HasPing = true;

				if( !string.IsNullOrEmpty( Ip ) ) // если ip есть (только в этом случае есть смсыл делать пинг )
				{
					serverPingStartTime = Time.realtimeSinceStartup;

					// The TCP probe uses port 19000, not the game Port chosen in the constructor.
					pingTcp = new PingByTCPSocket( Host, 19000, PINT_TIME_OVER );
				}
				else // нет ip
				{
					IsPingFail = true;
				}
			}

			if( !HasPing ) // Если еще нет пинга
			{
				return;
			}

			if( IsPingFail // пинг заблокирован, нечего оброботывать
			    || ( IsPingTimeOver = Time.realtimeSinceStartup - serverPingStartTime >= PINT_TIME_OVER )  // Есть таймаут
			    || IsPingTcpDone || IsPingUnityDone ) // Есть ответы от скоетов или от unity метода
			{ 
				PingCompleted = true; // пинг получен

				if( pingTcp != null ) // Если создан, сморим пинг от него
				{
					// Rtt of -1 means no measured result, from a timeout or a failure.
					Rtt = IsPingTcpDone ? (int)pingTcp.TotalElapsedMilliseconds : -1;
				}
				else
				{
					Rtt = IsPingUnityDone ? pingUnity.time * 2 : -1;
				}
				
			}
		}

		/// <summary> Завершить пинг в виде фейла </summary>
		public void PingCompleteFail()
		{
			IsPingFail      = true;
			PingCompleted   = true;
			Rtt             = -1;

			if( pingTcp    != null )
			{
				pingTcp.Break();
				pingTcp = null;
			}

			if( pingUnity != null )
			{
				pingUnity.DestroyPing();
				pingUnity = null;
			}

			// Cleared so that a forced failure is not reported as a timeout.
			IsPingTimeOver  = false;
		}

		/// <summary> Сброс флагов и уничтожение ресурсов  </summary>
		public void PingClear()
		{
			// Rtt and IsPingTimeOver are kept, so the last result stays readable after clearing.
			HasPingRequest      = false;
			HasPing = false;
			PingCompleted       = false;
			IsPingFail          = false;

			if( pingTcp != null )
			{
				pingTcp.Break();
				pingTcp = null;
			}

			if( pingUnity != null )
			{
				pingUnity.DestroyPing();
				pingUnity = null;
			}
		}

		/// <summary> Запуск пинга для данного сервера </summary>
		public void PingStart()
		{
			HasPingRequest = true;
			// Only starts the address lookup; PingUpdate starts the probe once the address is
			// available.
			Prepare();
		}

		/// <summary> Подготовка к соединению, запускает поиск Ip по host </summary>
		/// <returns>Текущая запись сервера</returns>
		public NetServerEntry Prepare()
		{
			// Each call creates a new resolver and replaces any lookup that is already running.
			if( string.IsNullOrEmpty( addressConst ) )
			{
				DNSResolver = new DNSResolver( Host );
			}

			return this;
		}
	}
}

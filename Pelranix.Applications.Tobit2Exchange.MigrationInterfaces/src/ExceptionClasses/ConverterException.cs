/*
 * Exception that carries a reason from the nested enum and a numeric error code. The two-argument
 * constructor sets the error code to 0, and only the four-argument constructor keeps an inner
 * exception.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.ExceptionClasses
{
	public class ConverterException : Exception
	{
		/// <summary>
		/// Unsupported has the same value as TypNotSupported, so the two names compare equal and
		/// only one can appear as a switch case.
		/// </summary>
		public enum ReasonEnum
		{
			ItemTypUnkown,
			AddressItemIsNotAllowed,
			TypNotSupported ,
			FaxFileCanNotBeAttached,
			OlAppointmentItemsCanNotBeCreated,
			Tobit66Login,
			Tobit66Instance,
			Tobit66WrongProgramVersion,
			// Reasons the converter gives.
			FatalError, OutlookException, OK_ButImportantInformation, Unsupported = TypNotSupported
		}

		private ReasonEnum m_Reason;

		public ReasonEnum Reason
		{
			get { return m_Reason; }
		}

		/// <summary>
		/// Stays 0 unless one of the longer constructors supplies a value.
		/// </summary>
		private int m_ErrorCode;
		public int ErrorCode
		{
			get { return m_ErrorCode; }
		}

		public ConverterException (ReasonEnum reason, string message)
			: this (reason, message, 0)
		{ }

		public ConverterException (ReasonEnum reason, string message, int errorCode)
			: base (message)
		{
			m_Reason = reason;
			m_ErrorCode = errorCode;
		}

		public ConverterException (ReasonEnum reason, string message, int errorCode, Exception innerException)
			: base (message, innerException)
		{
			m_Reason = reason;
			m_ErrorCode = errorCode;
		}
	}
}
